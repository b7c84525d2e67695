// Stand-in for FairyGUI: a transition's completion callback.
namespace FairyGUI
{
	public delegate void PlayCompleteCallback();
}
