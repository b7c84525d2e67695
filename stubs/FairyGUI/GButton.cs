// Stand-in for FairyGUI: a button. Its title/icon are its children named "title"/"icon"; a
// controller named "button" shows "down" while pressed or selected, else "up". A click toggles a
// Check button, selects a Radio button, or selects the related controller page.
using System.Xml.Linq;

namespace FairyGUI
{
	public class GButton : GComponent
	{
		string _title, _icon;
		bool _selected;
		GObject _titleObject, _iconObject;
		Controller _buttonController;
		internal Controller relatedController;
		internal string relatedPageId;

		public GButton()
		{
			onTouchBegin.Add(TouchBegin);
			onTouchEnd.Add(TouchEnd);
			onClick.Add(Click);
		}

		public ButtonMode mode { get; set; }

		public EventListener onChanged
		{
			get { return GetListener("onChanged"); }
		}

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

		// Ignored in Common mode.
		public bool selected
		{
			get { return _selected; }
			set
			{
				if (mode == ButtonMode.Common || _selected == value)
				{
					return;
				}
				_selected = value;
				SetState(_selected ? "down" : "up");
				if (_selected && relatedController != null)
				{
					relatedController.selectedPage = relatedPageId;
				}
			}
		}

		internal override void ConstructExtension(XElement element)
		{
			XElement ext = element.Element("Button");
			if (ext != null && ext.Attribute("mode") != null)
			{
				mode = (ButtonMode)System.Enum.Parse(typeof(ButtonMode), ext.Attribute("mode").Value);
			}
			_titleObject = GetChild("title");
			_iconObject = GetChild("icon");
			_buttonController = GetController("button");
			if (_titleObject != null)
			{
				_title = _titleObject.text;
			}
			if (_iconObject != null)
			{
				_icon = _iconObject.icon;
			}
			SetState("up");
		}

		void SetState(string page)
		{
			if (_buttonController != null && _buttonController.HasPage(page))
			{
				_buttonController.selectedPage = page;
			}
		}

		internal void HandleControllerChanged(Controller c)
		{
			if (c == relatedController)
			{
				selected = relatedPageId == c.selectedPage;
			}
		}

		void TouchBegin()
		{
			SetState("down");
		}

		void TouchEnd()
		{
			SetState(_selected ? "down" : "up");
		}

		void Click()
		{
			if (mode == ButtonMode.Check)
			{
				selected = !_selected;
				onChanged.Call();
			}
			else if (mode == ButtonMode.Radio)
			{
				if (!_selected)
				{
					selected = true;
					onChanged.Call();
				}
			}
			else if (relatedController != null)
			{
				relatedController.selectedPage = relatedPageId;
			}
		}

		// A plain button with a "title" text child (used for list items without a default item).
		internal static GButton CreatePlain()
		{
			GButton button = new GButton();
			GTextField title = new GTextField();
			title.name = "title";
			button.AddChild(title);
			button.ConstructExtension(new XElement("component"));
			return button;
		}
	}
}
