// Stand-in for FairyGUI: a label; its title/icon are its children named "title"/"icon".
using System.Xml.Linq;

namespace FairyGUI
{
	public class GLabel : GComponent
	{
		string _title, _icon;
		GObject _titleObject, _iconObject;

		public string title
		{
			get { return _title; }
			set
			{
				_title = value;
				if (_titleObject != null)
				{
					_titleObject.text = value;
				}
			}
		}

		public override string text
		{
			get { return title; }
			set { title = value; }
		}

		public override string icon
		{
			get { return _icon; }
			set
			{
				_icon = value;
				if (_iconObject != null)
				{
					_iconObject.icon = value;
				}
			}
		}

		internal override void ConstructExtension(XElement element)
		{
			_titleObject = GetChild("title");
			_iconObject = GetChild("icon");
			if (_titleObject != null)
			{
				_title = _titleObject.text;
			}
			if (_iconObject != null)
			{
				_icon = _iconObject.icon;
			}
		}
	}
}
