// Stand-in for DOTween's DOTween class: creates sequences.
namespace DG.Tweening
{
	public static class DOTween
	{
		public static Sequence Sequence()
		{
			return new Sequence();
		}
	}
}
