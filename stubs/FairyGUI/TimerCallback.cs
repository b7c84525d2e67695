// Stand-in for FairyGUI: a timer callback.
namespace FairyGUI
{
	public delegate void TimerCallback(object param);
}
