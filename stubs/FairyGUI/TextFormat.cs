// Stand-in for FairyGUI: a text field's format.
namespace FairyGUI
{
	public class TextFormat
	{
		public int size = 12;

		internal TextFormat Clone()
		{
			return (TextFormat)MemberwiseClone();
		}
	}
}
