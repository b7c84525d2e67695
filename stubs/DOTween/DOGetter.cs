// Stand-in for DOTween (DG.Tweening): reads the current value of a tweened property.
namespace DG.Tweening.Core
{
	public delegate T DOGetter<out T>();
}
