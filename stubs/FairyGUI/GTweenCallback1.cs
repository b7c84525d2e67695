// Stand-in for FairyGUI: a tween callback.
namespace FairyGUI
{
	public delegate void GTweenCallback1(GTweener tweener);
}
