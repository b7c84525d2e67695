// Stand-in for FairyGUI: a list. Items come from its default item (or plain buttons) through a
// pool; all items exist (a virtual list is not trimmed to a viewport) and stand in one column.
using System;

namespace FairyGUI
{
	public class GList : GComponent
	{
		public ListItemRenderer itemRenderer;
		public string defaultItem;

		readonly GObjectPool _pool = new GObjectPool(null);

		// A click on an item (the item is passed).
		internal Action<GObject> itemClicked;

		public int numItems
		{
			get { return numChildren; }
			set
			{
				int cnt = numChildren;
				if (value > cnt)
				{
					for (int i = cnt; i < value; i++)
					{
						AddItemFromPool();
					}
				}
				else
				{
					for (int i = cnt - 1; i >= value; i--)
					{
						RemoveChildToPoolAt(i);
					}
				}
				if (itemRenderer != null)
				{
					for (int i = 0; i < value; i++)
					{
						itemRenderer(i, GetChildAt(i));
					}
				}
			}
		}

		// All items exist here (there is no viewport to fill), so a virtual list is a plain one.
		public void SetVirtual()
		{
		}

		// Every item exists from the first one on, so the child index is the item index.
		public int ChildIndexToItemIndex(int index)
		{
			return index;
		}

		public GObject AddItemFromPool()
		{
			return AddItemFromPool(null);
		}

		public GObject AddItemFromPool(string url)
		{
			return AddChild(GetFromPool(url));
		}

		public GObject GetFromPool(string url)
		{
			if (string.IsNullOrEmpty(url))
			{
				url = defaultItem;
			}
			GObject obj = string.IsNullOrEmpty(url) ? null : _pool.GetObject(url);
			if (obj == null)
			{
				obj = GButton.CreatePlain();
			}
			obj.visible = true;
			return obj;
		}

		public void RemoveChildrenToPool()
		{
			for (int i = numChildren - 1; i >= 0; i--)
			{
				RemoveChildToPoolAt(i);
			}
		}

		void RemoveChildToPoolAt(int index)
		{
			GObject child = RemoveChildAt(index, false);
			if (child.resourceURL != null)
			{
				_pool.ReturnObject(child);
			}
		}

		public override GObject AddChildAt(GObject child, int index)
		{
			GButton button = child as GButton;
			if (button != null)
			{
				button.selected = false;
			}
			child.onClick.Add(ClickItem);
			base.AddChildAt(child, index);
			Layout();
			return child;
		}

		public override GObject RemoveChildAt(int index, bool dispose)
		{
			GetChildAt(index).onClick.Remove(ClickItem);
			GObject child = base.RemoveChildAt(index, dispose);
			Layout();
			return child;
		}

		void ClickItem(EventContext context)
		{
			if (itemClicked != null)
			{
				itemClicked((GObject)context.sender);
			}
		}

		void Layout()
		{
			float y = 0;
			foreach (GObject child in GetChildren())
			{
				child.SetXY(0, y);
				y += child.height;
			}
		}

		public override void Dispose()
		{
			base.Dispose();
			_pool.Clear();
		}
	}
}
