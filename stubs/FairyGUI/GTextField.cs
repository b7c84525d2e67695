// Stand-in for FairyGUI: a text field (the text is kept, not drawn).
namespace FairyGUI
{
	public class GTextField : GObject
	{
		string _text = string.Empty;
		TextFormat _textFormat = new TextFormat();

		public override string text
		{
			get { return _text; }
			set { _text = value ?? string.Empty; }
		}

		public AutoSizeType autoSize { get; set; } = AutoSizeType.Both;

		public TextFormat textFormat
		{
			get { return _textFormat; }
			set { _textFormat = value.Clone(); }
		}
	}
}
