/// <summary>
/// The proxy used when no game service is present: never signed in, and every request does nothing.
/// </summary>
public class EmptyGameServicesProxy : GameServicesProxy
{
}
