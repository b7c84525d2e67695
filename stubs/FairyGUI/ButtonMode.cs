// Stand-in for FairyGUI: how a button reacts to a click.
namespace FairyGUI
{
	public enum ButtonMode
	{
		Common,
		Check,
		Radio
	}
}
