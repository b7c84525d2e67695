// Stand-in for FairyGUI: a component, holding children, controllers and transitions.
using System;
using System.Collections.Generic;
using FairyGUI.Utils;

namespace FairyGUI
{
	public class GComponent : GObject
	{
		readonly List<GObject> _children = new List<GObject>();
		internal readonly List<Controller> controllers = new List<Controller>();
		internal readonly List<Transition> transitions = new List<Transition>();

		internal override DisplayObject CreateDisplayObject()
		{
			return new Container();
		}

		public Container container
		{
			get { return (Container)displayObject; }
		}

		public int numChildren
		{
			get { return _children.Count; }
		}

		public GObject AddChild(GObject child)
		{
			return AddChildAt(child, _children.Count);
		}

		// Children with a sortingOrder stay above those without, in ascending order.
		public virtual GObject AddChildAt(GObject child, int index)
		{
			if (child.parent == this)
			{
				SetChildIndex(child, index);
				return child;
			}
			if (child.parent != null)
			{
				child.parent.RemoveChild(child);
			}
			// An out-of-range index is clamped into range here rather than rejected. FairyGUI's
			// AddChildAt throws on an index outside 0..numChildren.
			index = SortedIndex(child, index);
			_children.Insert(index, child);
			container.children.Insert(index, child.displayObject);
			child.parent = this;
			if (inStage)
			{
				child.SetInStage(true);
			}
			return child;
		}

		int SortedIndex(GObject child, int index)
		{
			int cnt = _children.Count;
			if (child.sortingOrder == 0)
			{
				for (int i = 0; i < cnt; i++)
				{
					if (_children[i] != child && _children[i].sortingOrder > 0)
					{
						return Math.Max(0, Math.Min(index, i));
					}
				}
				return Math.Max(0, Math.Min(index, cnt));
			}
			for (int i = 0; i < cnt; i++)
			{
				if (_children[i] != child && _children[i].sortingOrder > child.sortingOrder)
				{
					return i;
				}
			}
			return cnt;
		}

		internal void SetChildIndex(GObject child, int index)
		{
			int old = _children.IndexOf(child);
			if (old < 0)
			{
				throw new ArgumentException("Not a child of this container");
			}
			_children.RemoveAt(old);
			container.children.RemoveAt(old);
			index = SortedIndex(child, index);
			_children.Insert(index, child);
			container.children.Insert(index, child.displayObject);
		}

		internal void ChildSortingOrderChanged(GObject child)
		{
			SetChildIndex(child, _children.Count);
		}

		public GObject RemoveChild(GObject child)
		{
			return RemoveChild(child, false);
		}

		public GObject RemoveChild(GObject child, bool dispose)
		{
			int index = _children.IndexOf(child);
			if (index >= 0)
			{
				RemoveChildAt(index, dispose);
			}
			return child;
		}

		public virtual GObject RemoveChildAt(int index, bool dispose)
		{
			GObject child = _children[index];
			_children.RemoveAt(index);
			container.children.RemoveAt(index);
			child.parent = null;
			child.SetInStage(false);
			OnChildRemoved(child);
			if (dispose)
			{
				child.Dispose();
			}
			return child;
		}

		internal virtual void OnChildRemoved(GObject child)
		{
		}

		public GObject GetChildAt(int index)
		{
			if (index < 0 || index >= _children.Count)
			{
				// An out-of-range index throws ArgumentOutOfRangeException here, with the child
				// count in the message. FairyGUI throws a plain Exception.
				throw new ArgumentOutOfRangeException(nameof(index), GetType().Name + " '" + name + "' has no child at " + index + " (it has " + _children.Count + ")");
			}
			return _children[index];
		}

		public GObject GetChild(string name)
		{
			foreach (GObject child in _children)
			{
				if (child.name == name)
				{
					return child;
				}
			}
			return null;
		}

		public int GetChildIndex(GObject child)
		{
			return _children.IndexOf(child);
		}

		public GObject[] GetChildren()
		{
			return _children.ToArray();
		}

		public Controller GetControllerAt(int index)
		{
			if (index < 0 || index >= controllers.Count)
			{
				throw new ArgumentOutOfRangeException(nameof(index), GetType().Name + " '" + name + "' has no controller at " + index + " (it has " + controllers.Count + ")");
			}
			return controllers[index];
		}

		internal Controller GetController(string name)
		{
			return controllers.Find(c => c.name == name);
		}

		public Transition GetTransitionAt(int index)
		{
			if (index < 0 || index >= transitions.Count)
			{
				throw new ArgumentOutOfRangeException(nameof(index), GetType().Name + " '" + name + "' has no transition at " + index + " (it has " + transitions.Count + ")");
			}
			return transitions[index];
		}

		// A controller changed page: related buttons follow it.
		internal void ApplyController(Controller c)
		{
			// Only button children are told of the page change here. In FairyGUI, every child's
			// HandleControllerChanged runs, so gears and relations on other objects also follow
			// the controller.
			foreach (GObject child in _children.ToArray())
			{
				GButton button = child as GButton;
				if (button != null)
				{
					button.HandleControllerChanged(c);
				}
			}
		}

		public override void Dispose()
		{
			if (isDisposed)
			{
				return;
			}
			foreach (Transition t in transitions)
			{
				t.Stop();
			}
			base.Dispose();
			GObject[] children = _children.ToArray();
			_children.Clear();
			container.children.Clear();
			foreach (GObject child in children)
			{
				child.parent = null;
				child.Dispose();
			}
		}

		// Builds the children, controllers and transitions from the view, then ConstructFromXML.
		public virtual void ConstructFromResource()
		{
			if (packageItem != null)
			{
				packageItem.owner.Construct(this, packageItem);
			}
		}

		// Called by the view builder once the children exist, before ConstructFromXML.
		internal virtual void ConstructExtension(System.Xml.Linq.XElement element)
		{
		}

		public virtual void ConstructFromXML(XML xml)
		{
		}

		// Called each frame while the component is on stage and visible.
		protected virtual void OnUpdate()
		{
		}

		internal void UpdateTree()
		{
			foreach (GObject child in _children.ToArray())
			{
				GComponent com = child as GComponent;
				if (com != null && !com.isDisposed && com.inStage && com.internalVisible)
				{
					com.OnUpdate();
					com.UpdateTree();
				}
			}
		}
	}
}
