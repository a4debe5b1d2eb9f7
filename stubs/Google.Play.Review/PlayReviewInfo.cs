// Stand-in for Google Play's PlayReviewInfo: the token of a requested review flow.
namespace Google.Play.Review
{
	public class PlayReviewInfo
	{
	}
}
