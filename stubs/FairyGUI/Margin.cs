// Stand-in for FairyGUI: a margin (only passed as null by the game).
namespace FairyGUI
{
	public struct Margin
	{
	}
}
