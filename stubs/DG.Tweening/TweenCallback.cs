// Stand-in for DOTween's TweenCallback: the void() callback of tweens and sequences.
namespace DG.Tweening
{
	public delegate void TweenCallback();
}
