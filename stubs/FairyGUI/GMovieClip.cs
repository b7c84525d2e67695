// Stand-in for FairyGUI: a movie clip (blank).
namespace FairyGUI
{
	public class GMovieClip : GObject
	{
	}
}
