// Stand-in for FairyGUI: a display node with children (those of its component).
using System.Collections.Generic;

namespace FairyGUI
{
	public class Container : DisplayObject
	{
		internal readonly List<DisplayObject> children = new List<DisplayObject>();

		public int numChildren
		{
			get { return children.Count; }
		}

		public DisplayObject GetChildAt(int index)
		{
			return children[index];
		}
	}
}
