// Stand-in for FairyGUI: a component's controller (named pages, one selected).
using System;
using System.Collections.Generic;

namespace FairyGUI
{
	public class Controller
	{
		internal readonly string name;
		internal readonly GComponent parent;
		internal readonly List<string> pages;
		int _selectedIndex = -1;

		internal Controller(GComponent parent, string name, IEnumerable<string> pages)
		{
			this.parent = parent;
			this.name = name;
			this.pages = new List<string>(pages);
			if (this.pages.Count > 0)
			{
				_selectedIndex = 0;
			}
		}

		public int selectedIndex
		{
			get { return _selectedIndex; }
			set
			{
				if (value < -1 || value >= pages.Count)
				{
					throw new ArgumentOutOfRangeException(nameof(value), "Invalid selected index " + value + " for controller '" + name + "' (" + pages.Count + " pages)");
				}
				if (_selectedIndex == value)
				{
					return;
				}
				_selectedIndex = value;
				// Only the parent is told of the change here, while FairyGUI's Controller also
				// fires its onChanged event.
				parent.ApplyController(this);
			}
		}

		// An unknown page name selects the first page.
		public string selectedPage
		{
			get { return _selectedIndex < 0 ? null : pages[_selectedIndex]; }
			set
			{
				int i = pages.IndexOf(value);
				selectedIndex = i < 0 ? 0 : i;
			}
		}

		internal bool HasPage(string page)
		{
			return pages.Contains(page);
		}
	}
}
