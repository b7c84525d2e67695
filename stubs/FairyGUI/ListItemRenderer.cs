// Stand-in for FairyGUI: a list's item renderer.
namespace FairyGUI
{
	public delegate void ListItemRenderer(int index, GObject item);
}
