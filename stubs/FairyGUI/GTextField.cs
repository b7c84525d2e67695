// Stand-in for FairyGUI: a text field (the text is kept, not drawn).
namespace FairyGUI
{
	public class GTextField : GObject
	{
		string _text = string.Empty;
		TextFormat _textFormat = new TextFormat();

		AutoSizeType _autoSize = AutoSizeType.Both;

		public override string text
		{
			get { return _text; }
			set
			{
				_text = value ?? string.Empty;
				UpdateSize();
			}
		}

		public AutoSizeType autoSize
		{
			get { return _autoSize; }
			set
			{
				_autoSize = value;
				UpdateSize();
			}
		}

		// Nothing is drawn, but the layout is measured: a character is half the font size wide (a
		// CJK one the whole size), a line is the font size high; Height wraps at the set width.
		void UpdateSize()
		{
			if (_autoSize == AutoSizeType.Both)
			{
				float widest = 0;
				string[] lines = _text.Split('\n');
				foreach (string line in lines)
				{
					widest = System.Math.Max(widest, Measure(line));
				}
				SetSize(widest, lines.Length * _textFormat.size);
			}
			else if (_autoSize == AutoSizeType.Height)
			{
				int count = 0;
				foreach (string line in _text.Split('\n'))
				{
					count += System.Math.Max(1, (int)System.Math.Ceiling(Measure(line) / width));
				}
				SetSize(width, count * _textFormat.size);
			}
		}

		float Measure(string line)
		{
			float w = 0;
			foreach (char c in line)
			{
				w += c >= 0x2E80 ? _textFormat.size : _textFormat.size * 0.5f;
			}
			return w;
		}

		public TextFormat textFormat
		{
			get { return _textFormat; }
			set { _textFormat = value.Clone(); }
		}
	}
}
