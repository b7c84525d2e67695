// Stand-in for FairyGUI: a rich text field.
namespace FairyGUI
{
	public class GRichTextField : GTextField
	{
	}
}
