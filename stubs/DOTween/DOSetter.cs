// Stand-in for DOTween (DG.Tweening): writes a tweened property, once a frame while the tween runs.
namespace DG.Tweening.Core
{
	public delegate void DOSetter<in T>(T value);
}
