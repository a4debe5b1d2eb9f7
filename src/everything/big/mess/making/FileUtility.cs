namespace everything.big.mess.making
{
    public static class FileUtility
    {
        public const string STREAMING_ASSETS_SCHEME = "streaming-assets://";

        public static string GetStreamingAssetsURL(string relativePath)
        {
            return STREAMING_ASSETS_SCHEME + relativePath.TrimStart('/');
        }
    }
}
