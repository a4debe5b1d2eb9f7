using Vuplex.WebView;

public static class WebPlugin
{
    public static void ClearAllData()
    {
        Web.ClearAllData();
    }
}
