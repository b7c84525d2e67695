// Stand-in for FairyGUI: a group.
namespace FairyGUI
{
	public class GGroup : GObject
	{
	}
}
