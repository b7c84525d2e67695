// Stand-in for FairyGUI: an event handler without arguments.
namespace FairyGUI
{
	public delegate void EventCallback0();
}
