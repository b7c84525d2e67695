// Stand-in for FairyGUI: a graph (blank); it can hold a native display object.
namespace FairyGUI
{
	public class GGraph : GObject
	{
		internal DisplayObject nativeObject;

		// The graph shows obj in its place; a wrapper shown before is disposed.
		public void SetNativeObject(DisplayObject obj)
		{
			GoWrapper old = nativeObject as GoWrapper;
			if (old != null && old != obj)
			{
				old.Dispose();
			}
			nativeObject = obj;
			if (obj != null)
			{
				obj.gOwner = this;
			}
		}
	}
}
