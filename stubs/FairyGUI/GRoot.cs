// Stand-in for FairyGUI: the root of the UI tree (1080x1920), with windows, the modal layer,
// popups, and the host's entry points FindOnScreen and PrintTree.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace FairyGUI
{
	public class GRoot : GComponent
	{
		static GRoot _inst;
		readonly List<GObject> _popups = new List<GObject>();
		readonly List<GObject> _justClosedPopups = new List<GObject>();

		public static GRoot inst
		{
			get
			{
				if (_inst == null)
				{
					_inst = new GRoot();
					_inst.inStage = true;
					Stage.inst.children.Add(_inst.displayObject);
				}
				return _inst;
			}
		}

		GRoot()
		{
			name = "GRoot";
			SetSize(1080, 1920);
			modalLayer = new GGraph();
			modalLayer.name = "modalLayer";
			modalLayer.SetSize(width, height);
		}

		public GGraph modalLayer { get; private set; }

		// Design resolution: the root takes the screen size divided by the scale factor.
		public void SetContentScaleFactor(int designResolutionX, int designResolutionY)
		{
			float sw = Screen.width > 0 ? Screen.width : designResolutionX;
			float sh = Screen.height > 0 ? Screen.height : designResolutionY;
			float factor = System.Math.Min(sw / designResolutionX, sh / designResolutionY);
			SetSize((float)System.Math.Round(sw / factor), (float)System.Math.Round(sh / factor));
		}

		internal override void HandleSizeChanged()
		{
			if (modalLayer != null)
			{
				modalLayer.SetSize(width, height);
			}
		}

		public void EnableSound()
		{
			Stage.inst.soundEnabled = true;
		}

		public void DisableSound()
		{
			Stage.inst.soundEnabled = false;
		}

		public void ShowWindow(Window win)
		{
			AddChild(win);
			AdjustModalLayer();
		}

		public void HideWindowImmediately(Window win)
		{
			HideWindowImmediately(win, false);
		}

		public void HideWindowImmediately(Window win, bool dispose)
		{
			if (win.parent == this)
			{
				RemoveChild(win, dispose);
			}
			else if (dispose)
			{
				win.Dispose();
			}
			AdjustModalLayer();
		}

		public void BringToFront(Window win)
		{
			if (win.parent == this)
			{
				SetChildIndex(win, numChildren);
				AdjustModalLayer();
			}
		}

		internal override void OnChildRemoved(GObject child)
		{
			_popups.Remove(child);
			if (child is Window)
			{
				AdjustModalLayer();
			}
		}

		// The modal layer stands just below the top-most modal window, or is removed.
		internal void AdjustModalLayer()
		{
			Window top = null;
			GObject[] children = GetChildren();
			for (int i = children.Length - 1; i >= 0; i--)
			{
				Window win = children[i] as Window;
				if (win != null && win.modal && !win.isDisposed)
				{
					top = win;
					break;
				}
			}
			if (modalLayer.parent != null)
			{
				RemoveChild(modalLayer);
			}
			if (top != null)
			{
				AddChildAt(modalLayer, GetChildIndex(top));
			}
		}

		public void ShowPopup(GObject popup)
		{
			ShowPopup(popup, null);
		}

		// Shows the popup on top, below the target if one is given. A tap outside closes it.
		public void ShowPopup(GObject popup, GObject target)
		{
			_popups.Remove(popup);
			AddChild(popup);
			_popups.Add(popup);
			if (target != null)
			{
				Vector2 pt = target.LocalToGlobal(new Vector2(0, target.height));
				popup.xy = GlobalToLocal(pt);
			}
		}

		public void HidePopup()
		{
			foreach (GObject popup in _popups.ToArray())
			{
				HidePopup(popup);
			}
		}

		public void HidePopup(GObject popup)
		{
			_popups.Remove(popup);
			if (popup.parent == this)
			{
				RemoveChild(popup);
			}
		}

		internal bool JustClosedPopup(GObject popup)
		{
			return _justClosedPopups.Contains(popup);
		}

		internal void BeforeTap(GObject target)
		{
			_justClosedPopups.Clear();
			foreach (GObject popup in _popups.ToArray())
			{
				if (!popup.IsSelfOrAncestorOf(target))
				{
					HidePopup(popup);
					_justClosedPopups.Add(popup);
				}
			}
			Stage.inst.BeforeTap(target);
		}

		/// <summary>
		/// Host entry point: the first visible object on screen, searching from the top-most child
		/// down, depth first, whose name, title or text equals the given text; null if none.
		/// </summary>
		public GObject FindOnScreen(string text)
		{
			return Find(this, text);
		}

		static GObject Find(GComponent com, string text)
		{
			GObject[] children = com.GetChildren();
			for (int i = children.Length - 1; i >= 0; i--)
			{
				GObject child = children[i];
				if (!child.internalVisible)
				{
					continue;
				}
				if (child.name == text || child.text == text)
				{
					return child;
				}
				GComponent sub = child as GComponent;
				if (sub != null)
				{
					GObject found = Find(sub, text);
					if (found != null)
					{
						return found;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Host entry point: each visible object on screen, one a line, indented two spaces per
		/// level: name [ClassName] "text" {controller=page ...}.
		/// </summary>
		public string PrintTree()
		{
			StringBuilder sb = new StringBuilder();
			foreach (GObject child in GetChildren())
			{
				Print(sb, child, 0);
			}
			return sb.ToString();
		}

		static void Print(StringBuilder sb, GObject obj, int depth)
		{
			if (!obj.internalVisible)
			{
				return;
			}
			sb.Append(' ', depth * 2);
			if (!string.IsNullOrEmpty(obj.name))
			{
				sb.Append(obj.name).Append(' ');
			}
			sb.Append('[').Append(obj.GetType().Name).Append(']');
			string text = obj.text;
			if (!string.IsNullOrEmpty(text))
			{
				sb.Append(" \"").Append(text.Replace("\r", "").Replace("\n", "\\n")).Append('"');
			}
			GComponent com = obj as GComponent;
			if (com != null && com.controllers.Count > 0)
			{
				sb.Append(" {");
				for (int i = 0; i < com.controllers.Count; i++)
				{
					Controller c = com.controllers[i];
					sb.Append(i > 0 ? " " : "").Append(c.name).Append('=').Append(c.selectedPage);
				}
				sb.Append('}');
			}
			sb.Append('\n');
			if (com != null)
			{
				foreach (GObject child in com.GetChildren())
				{
					Print(sb, child, depth + 1);
				}
			}
		}
	}
}
