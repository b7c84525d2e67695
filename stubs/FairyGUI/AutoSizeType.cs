// Stand-in for FairyGUI: how a text field sizes itself.
namespace FairyGUI
{
	public enum AutoSizeType
	{
		Both,
		Height
	}
}
