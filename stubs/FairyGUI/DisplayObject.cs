// Stand-in for FairyGUI: the display node of a GObject. Nothing is drawn: there are no meshes
// or engine transforms; painting mode gives a blank texture of the object's size.
using UnityEngine;

namespace FairyGUI
{
	public class DisplayObject
	{
		internal GObject gOwner;
		int _paintingMode;

		// no mesh: nothing is drawn
		public NGraphics graphics
		{
			get { return null; }
		}

		public NGraphics paintingGraphics { get; private set; }

		// no engine GameObject stands behind a display object here
		public Transform cachedTransform
		{
			get { return null; }
		}

		public bool isDisposed { get; internal set; }

		public float width
		{
			get { return gOwner == null ? 0 : gOwner.width; }
			set
			{
				if (gOwner != null)
				{
					gOwner.width = value;
				}
			}
		}

		public float height
		{
			get { return gOwner == null ? 0 : gOwner.height; }
			set
			{
				if (gOwner != null)
				{
					gOwner.height = value;
				}
			}
		}

		// World space: the stage's space with y up, one unit a pixel (as the UI camera sees it).
		// Local points are in this object's space with y up, as in Unity.
		public Vector3 LocalToWorld(Vector3 localPoint)
		{
			Vector2 p = new Vector2(localPoint.x, -localPoint.y);
			if (gOwner != null)
			{
				p = gOwner.LocalToGlobal(p);
			}
			return new Vector3(p.x, -p.y, 0);
		}

		public Vector3 WorldToLocal(Vector3 worldPoint, Vector3 direction)
		{
			Vector2 p = new Vector2(worldPoint.x, -worldPoint.y);
			if (gOwner != null)
			{
				p = gOwner.GlobalToLocal(p);
			}
			return new Vector3(p.x, -p.y, 0);
		}

		public void EnterPaintingMode(int requestorId, Margin? extend)
		{
			if (_paintingMode++ == 0)
			{
				// the object is painted into a (blank) render texture of its size
				paintingGraphics = new NGraphics();
				paintingGraphics.texture = new NTexture(new RenderTexture((int)System.Math.Ceiling(width), (int)System.Math.Ceiling(height), 24));
			}
		}

		public void LeavePaintingMode(int requestorId)
		{
			if (_paintingMode == 0 || isDisposed)
			{
				return;
			}
			if (--_paintingMode == 0)
			{
				paintingGraphics = null;
			}
		}
	}
}
