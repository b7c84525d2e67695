// Stand-in for FairyGUI: an event handler with its context.
namespace FairyGUI
{
	public delegate void EventCallback1(EventContext context);
}
