// Stand-in for FairyGUI: a combo box. A tap opens its drop-down (a popup whose list "_list" has
// one button per item, named by its value); a tap on an item selects it, closes the drop-down and
// fires onChanged. The drop-down comes from <ComboBox dropdown="..."/> in the view (a component
// with a list named "list"), or is a plain list.
using System;
using System.Xml.Linq;

namespace FairyGUI
{
	public class GComboBox : GComponent
	{
		protected GList _list;

		GComponent _dropdown;
		GObject _titleObject;
		string[] _items = new string[0];
		string[] _values = new string[0];
		int _selectedIndex = -1;
		bool _itemsUpdated = true;

		public GComboBox()
		{
			onClick.Add(Click);
		}

		public EventListener onChanged
		{
			get { return GetListener("onChanged"); }
		}

		public string[] items
		{
			get { return _items; }
			set
			{
				_items = value ?? new string[0];
				if (_items.Length > 0)
				{
					if (_selectedIndex >= _items.Length)
					{
						_selectedIndex = _items.Length - 1;
					}
					else if (_selectedIndex == -1)
					{
						_selectedIndex = 0;
					}
				}
				else
				{
					_selectedIndex = -1;
				}
				UpdateTitle();
				_itemsUpdated = true;
			}
		}

		public string[] values
		{
			get { return _values; }
			set
			{
				_values = value ?? new string[0];
				_itemsUpdated = true;
			}
		}

		public int selectedIndex
		{
			get { return _selectedIndex; }
			set
			{
				_selectedIndex = value;
				UpdateTitle();
			}
		}

		public string value
		{
			get { return _selectedIndex >= 0 && _selectedIndex < _values.Length ? _values[_selectedIndex] : null; }
			set { selectedIndex = Array.IndexOf(_values, value); }
		}

		public override string text
		{
			get { return _titleObject != null ? _titleObject.text : null; }
			set
			{
				if (_titleObject != null)
				{
					_titleObject.text = value;
				}
			}
		}

		void UpdateTitle()
		{
			text = _selectedIndex >= 0 && _selectedIndex < _items.Length ? _items[_selectedIndex] : string.Empty;
		}

		internal override void ConstructExtension(XElement element)
		{
			_titleObject = GetChild("title");
			XElement ext = element.Element("ComboBox");
			string dropdown = ext == null || ext.Attribute("dropdown") == null ? null : ext.Attribute("dropdown").Value;
			if (!string.IsNullOrEmpty(dropdown))
			{
				_dropdown = packageItem.owner.CreateByRef(dropdown, null) as GComponent;
				_list = _dropdown.GetChild("list") as GList;
			}
			if (_list == null)
			{
				_dropdown = new GComponent();
				_dropdown.name = "dropdown";
				_list = new GList();
				_list.name = "list";
				_dropdown.AddChild(_list);
			}
			_list.itemClicked = ClickItem;
		}

		// Fills the drop-down list: one item per entry, titled by it and named by its value.
		protected virtual void RenderDropdownList()
		{
			_list.RemoveChildrenToPool();
			for (int i = 0; i < _items.Length; i++)
			{
				GObject item = _list.AddItemFromPool();
				item.text = _items[i];
				item.name = i < _values.Length ? _values[i] : string.Empty;
			}
		}

		void Click()
		{
			GRoot r = root;
			if (_dropdown == null || r.JustClosedPopup(_dropdown))
			{
				return;
			}
			if (_dropdown.parent != null)
			{
				r.HidePopup(_dropdown);
				return;
			}
			if (_itemsUpdated)
			{
				_itemsUpdated = false;
				RenderDropdownList();
			}
			_dropdown.width = width;
			r.ShowPopup(_dropdown, this);
		}

		void ClickItem(GObject item)
		{
			if (_dropdown.parent is GRoot)
			{
				((GRoot)_dropdown.parent).HidePopup(_dropdown);
			}
			selectedIndex = _list.GetChildIndex(item);
			onChanged.Call();
		}

		public override void Dispose()
		{
			base.Dispose();
			if (_dropdown != null)
			{
				_dropdown.Dispose();
			}
		}
	}
}
