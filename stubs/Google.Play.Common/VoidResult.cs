// Stand-in for Google Play's VoidResult: the result of an operation that returns nothing.
namespace Google.Play.Common
{
	public class VoidResult
	{
	}
}
