// Stand-in for Google Play's ReviewErrorCode.
namespace Google.Play.Review
{
	public enum ReviewErrorCode
	{
		NoError,
		ErrorRequestingFlow,
		ErrorLaunchingFlow
	}
}
