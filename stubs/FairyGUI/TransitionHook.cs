// Stand-in for FairyGUI: a transition hook callback.
namespace FairyGUI
{
	public delegate void TransitionHook();
}
