// Stand-in for FairyGUI: called when a UI source has loaded.
namespace FairyGUI
{
	public delegate void UILoadCallback();
}
