// Stand-in for DOTween (DG.Tweening): the callback type of tweens and sequences.
namespace DG.Tweening
{
	public delegate void TweenCallback();
}
