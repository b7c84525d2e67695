// Stand-in for FairyGUI: an image (blank).
namespace FairyGUI
{
	public class GImage : GObject
	{
	}
}
