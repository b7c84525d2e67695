// Stand-in for FairyGUI: the base UI object (geometry, events, stage membership, tweens, taps).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
	public class GObject
	{
		public string name = string.Empty;

		float _x, _y, _width, _height;
		float _pivotX, _pivotY, _scaleX = 1, _scaleY = 1;
		bool _pivotAsAnchor;
		float _alpha = 1, _rotation;
		bool _visible = true, _touchable = true;
		int _sortingOrder;
		Dictionary<string, EventListener> _listeners;

		// set while the object is in the tree under GRoot
		internal bool inStage;
		// the package item it was built from (null when made with new)
		internal PackageItem packageItem;
		// display gear: shown only while gearController is at one of gearPages
		internal Controller gearController;
		internal string[] gearPages;

		public GObject()
		{
			displayObject = CreateDisplayObject();
			displayObject.gOwner = this;
		}

		internal virtual DisplayObject CreateDisplayObject()
		{
			return new DisplayObject();
		}

		public DisplayObject displayObject { get; protected set; }
		public GComponent parent { get; internal set; }
		public bool isDisposed { get; private set; }

		public GRoot root
		{
			get
			{
				GObject p = this;
				while (p.parent != null)
				{
					p = p.parent;
				}
				return p as GRoot ?? GRoot.inst;
			}
		}

		internal string resourceURL
		{
			get { return packageItem == null ? null : packageItem.url; }
		}

		public EventListener onClick { get { return GetListener("onClick"); } }
		public EventListener onTouchBegin { get { return GetListener("onTouchBegin"); } }
		public EventListener onTouchEnd { get { return GetListener("onTouchEnd"); } }
		public EventListener onAddedToStage { get { return GetListener("onAddedToStage"); } }
		public EventListener onRemovedFromStage { get { return GetListener("onRemovedFromStage"); } }
		public EventListener onFocusOut { get { return GetListener("onFocusOut"); } }

		internal EventListener GetListener(string type)
		{
			if (_listeners == null)
			{
				_listeners = new Dictionary<string, EventListener>();
			}
			EventListener listener;
			if (!_listeners.TryGetValue(type, out listener))
			{
				listener = new EventListener(this, type);
				_listeners[type] = listener;
			}
			return listener;
		}

		internal EventListener FindListener(string type)
		{
			EventListener listener = null;
			if (_listeners != null)
			{
				_listeners.TryGetValue(type, out listener);
			}
			return listener;
		}

		public float x
		{
			get { return _x; }
			set { SetXY(value, _y); }
		}

		public float y
		{
			get { return _y; }
			set { SetXY(_x, value); }
		}

		public Vector2 xy
		{
			get { return new Vector2(_x, _y); }
			set { SetXY(value.x, value.y); }
		}

		public Vector3 position
		{
			get { return new Vector3(_x, _y); }
			set
			{
				Vector2 v = value;
				SetXY(v.x, v.y);
			}
		}

		/// <summary>
		/// Only the two fields change here. FairyGUI's SetXY also moves the display object, updates
		/// gears and relations, and raises onPositionChanged.
		/// </summary>
		internal void SetXY(float xv, float yv)
		{
			_x = xv;
			_y = yv;
		}

		public float width
		{
			get { return _width; }
			set { SetSize(value, _height); }
		}

		public float height
		{
			get { return _height; }
			set { SetSize(_width, value); }
		}

		public Vector2 size
		{
			get { return new Vector2(_width, _height); }
			set { SetSize(value.x, value.y); }
		}

		/// <summary>
		/// There is no min/max clamp and no onSizeChanged event here, unlike FairyGUI. Relations
		/// are reduced to sizeFollower, which gets the same change in width and height: if this
		/// goes from 100x50 to 120x50, a 200x80 follower becomes 220x80, and its own follower grows
		/// by 20 wide in turn.
		/// </summary>
		public void SetSize(float wv, float hv)
		{
			if (_width == wv && _height == hv)
			{
				return;
			}
			float dw = wv - _width;
			float dh = hv - _height;
			_width = wv;
			_height = hv;
			HandleSizeChanged();
			if (sizeFollower != null)
			{
				sizeFollower.SetSize(sizeFollower._width + dw, sizeFollower._height + dh);
			}
		}

		// a <relation target="child"/> of the view: that component's size follows this one's
		internal GObject sizeFollower;

		internal virtual void HandleSizeChanged()
		{
		}

		public float actualWidth
		{
			get { return _width * Math.Abs(_scaleX); }
		}

		public float actualHeight
		{
			get { return _height * Math.Abs(_scaleY); }
		}

		public Vector2 scale
		{
			get { return new Vector2(_scaleX, _scaleY); }
			set { SetScale(value.x, value.y); }
		}

		public void SetScale(float wv, float hv)
		{
			_scaleX = wv;
			_scaleY = hv;
		}

		public float pivotX
		{
			get { return _pivotX; }
			set { SetPivot(value, _pivotY, _pivotAsAnchor); }
		}

		public float pivotY
		{
			get { return _pivotY; }
			set { SetPivot(_pivotX, value, _pivotAsAnchor); }
		}

		public bool pivotAsAnchor
		{
			get { return _pivotAsAnchor; }
		}

		public void SetPivot(float xv, float yv)
		{
			SetPivot(xv, yv, false);
		}

		public void SetPivot(float xv, float yv, bool asAnchor)
		{
			_pivotX = xv;
			_pivotY = yv;
			_pivotAsAnchor = asAnchor;
		}

		// Rotation is kept but not used by the coordinate conversions.
		public float rotation
		{
			get { return _rotation; }
			set { _rotation = value; }
		}

		public float alpha
		{
			get { return _alpha; }
			set { _alpha = value; }
		}

		public bool visible
		{
			get { return _visible; }
			set { _visible = value; }
		}

		// visible and allowed by its display gear (if any)
		internal bool internalVisible
		{
			get
			{
				if (!_visible)
				{
					return false;
				}
				return gearController == null || Array.IndexOf(gearPages, gearController.selectedPage) >= 0;
			}
		}

		public bool touchable
		{
			get { return _touchable; }
			set { _touchable = value; }
		}

		public int sortingOrder
		{
			get { return _sortingOrder; }
			set
			{
				if (value < 0)
				{
					value = 0;
				}
				if (_sortingOrder == value)
				{
					return;
				}
				_sortingOrder = value;
				if (parent != null)
				{
					parent.ChildSortingOrderChanged(this);
				}
			}
		}

		public virtual string text
		{
			get { return null; }
			set { }
		}

		public virtual string icon
		{
			get { return null; }
			set { }
		}

		public GComponent asCom
		{
			get { return this as GComponent; }
		}

		public GButton asButton
		{
			get { return this as GButton; }
		}

		public void Center()
		{
			GComponent r = parent ?? root;
			float nx = (int)((r.width - _width) / 2);
			float ny = (int)((r.height - _height) / 2);
			if (_pivotAsAnchor)
			{
				nx += _pivotX * _width;
				ny += _pivotY * _height;
			}
			SetXY(nx, ny);
		}

		public void MakeFullScreen()
		{
			SetSize(GRoot.inst.width, GRoot.inst.height);
		}

		public void RequestFocus()
		{
			Stage.inst.SetFocus(this);
		}

		// Nothing is drawn, so there is no batching to invalidate.
		public void InvalidateBatchingState()
		{
		}

		// A point of this object's space in its parent's space (position, pivot, scale and
		// rotation: degrees clockwise about the pivot).
		Vector2 ToParent(float px, float py)
		{
			float pvx = _pivotX * _width;
			float pvy = _pivotY * _height;
			float left = _pivotAsAnchor ? _x - pvx : _x;
			float top = _pivotAsAnchor ? _y - pvy : _y;
			Vector2 d = Rotate((px - pvx) * _scaleX, (py - pvy) * _scaleY, _rotation);
			return new Vector2(left + pvx + d.x, top + pvy + d.y);
		}

		static Vector2 Rotate(float dx, float dy, float degrees)
		{
			if (degrees == 0)
			{
				return new Vector2(dx, dy);
			}
			double r = degrees * Math.PI / 180;
			float cos = (float)Math.Cos(r), sin = (float)Math.Sin(r);
			return new Vector2(dx * cos - dy * sin, dx * sin + dy * cos);
		}

		Vector2 FromParent(float qx, float qy)
		{
			float pvx = _pivotX * _width;
			float pvy = _pivotY * _height;
			float left = _pivotAsAnchor ? _x - pvx : _x;
			float top = _pivotAsAnchor ? _y - pvy : _y;
			float sx = _scaleX == 0 ? 1 : _scaleX;
			float sy = _scaleY == 0 ? 1 : _scaleY;
			Vector2 d = Rotate(qx - left - pvx, qy - top - pvy, -_rotation);
			return new Vector2(pvx + d.x / sx, pvy + d.y / sy);
		}

		/// <summary>
		/// The walk stops at the topmost parent, so a global point here is in the space GRoot
		/// itself sits in. In FairyGUI, global points are Stage (screen) pixels, which also carry
		/// the content scale factor that FairyGUI applies as GRoot's scale.
		/// </summary>
		public Vector2 LocalToGlobal(Vector2 pt)
		{
			for (GObject o = this; o != null; o = o.parent)
			{
				pt = o.ToParent(pt.x, pt.y);
			}
			return pt;
		}

		public Vector2 GlobalToLocal(Vector2 pt)
		{
			List<GObject> chain = new List<GObject>();
			for (GObject o = this; o != null; o = o.parent)
			{
				chain.Add(o);
			}
			for (int i = chain.Count - 1; i >= 0; i--)
			{
				pt = chain[i].FromParent(pt.x, pt.y);
			}
			return pt;
		}

		public Vector2 TransformPoint(Vector2 pt, GObject targetSpace)
		{
			if (targetSpace == null)
			{
				targetSpace = GRoot.inst;
			}
			return targetSpace.GlobalToLocal(LocalToGlobal(pt));
		}

		public Rect TransformRect(Rect rect, GObject targetSpace)
		{
			Vector2 p = rect.position;
			Vector2 s = rect.size;
			Vector2 a = TransformPoint(new Vector2(p.x, p.y), targetSpace);
			Vector2 b = TransformPoint(new Vector2(p.x + s.x, p.y + s.y), targetSpace);
			float minX = Math.Min(a.x, b.x);
			float minY = Math.Min(a.y, b.y);
			return new Rect(minX, minY, Math.Max(a.x, b.x) - minX, Math.Max(a.y, b.y) - minY);
		}

		public GTweener TweenMove(Vector2 endValue, float duration)
		{
			return GTween.Start(this, GTweener.Prop.XY, _x, _y, endValue.x, endValue.y, duration);
		}

		public GTweener TweenMoveY(float endValue, float duration)
		{
			return GTween.Start(this, GTweener.Prop.Y, _y, 0, endValue, 0, duration);
		}

		public GTweener TweenScale(Vector2 endValue, float duration)
		{
			return GTween.Start(this, GTweener.Prop.Scale, _scaleX, _scaleY, endValue.x, endValue.y, duration);
		}

		public GTweener TweenResize(Vector2 endValue, float duration)
		{
			return GTween.Start(this, GTweener.Prop.Size, _width, _height, endValue.x, endValue.y, duration);
		}

		public GTweener TweenFade(float endValue, float duration)
		{
			return GTween.Start(this, GTweener.Prop.Alpha, _alpha, 0, endValue, 0, duration);
		}

		public virtual void Dispose()
		{
			if (isDisposed)
			{
				return;
			}
			isDisposed = true;
			if (parent != null)
			{
				parent.RemoveChild(this);
			}
			_listeners = null;
			GTween.Kill(this);
			Stage.inst.ForgetFocus(this);
			displayObject.isDisposed = true;
		}

		// Raises onAddedToStage/onRemovedFromStage on this object and its subtree.
		internal void SetInStage(bool value)
		{
			if (inStage == value)
			{
				return;
			}
			inStage = value;
			EventListener listener = FindListener(value ? "onAddedToStage" : "onRemovedFromStage");
			if (listener != null)
			{
				listener.Call();
			}
			GComponent com = this as GComponent;
			if (com != null)
			{
				foreach (GObject child in com.GetChildren())
				{
					if (child.parent == com && com.inStage == value)
					{
						child.SetInStage(value);
					}
				}
			}
		}

		internal bool IsSelfOrAncestorOf(GObject obj)
		{
			for (GObject o = obj; o != null; o = o.parent)
			{
				if (o == this)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Host entry point: a touch on this object. touchBegin, touchEnd and click are dispatched
		/// with capture (root down) and bubbling (up to the root). Ignored (and logged) when the
		/// object is not on screen, not touchable or behind the modal layer.
		/// </summary>
		public void Tap()
		{
			string reason = TapBlocker();
			if (reason != null)
			{
				UnityEngine.Debug.Log("FairyGUI: tap on '" + name + "' ignored: " + reason);
				return;
			}
			GRoot.inst.BeforeTap(this);
			EventListener.Bubble(this, "onTouchBegin");
			if (!isDisposed)
			{
				EventListener.Bubble(this, "onTouchEnd");
			}
			if (!isDisposed)
			{
				EventListener.Bubble(this, "onClick");
			}
		}

		string TapBlocker()
		{
			if (isDisposed || !inStage)
			{
				return "not on stage";
			}
			GObject top = this;
			for (GObject o = this; o != null; o = o.parent)
			{
				if (!o.internalVisible)
				{
					return "not visible";
				}
				if (!o.touchable)
				{
					return "not touchable";
				}
				if (o.parent != null)
				{
					top = o;
				}
			}
			GRoot r = GRoot.inst;
			GGraph modal = r.modalLayer;
			if (parent != null && modal.parent == r && r.GetChildIndex(top) < r.GetChildIndex(modal))
			{
				return "behind the modal layer";
			}
			return null;
		}
	}
}
