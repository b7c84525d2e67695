// Stand-in for FairyGUI: a graph (blank); it can hold a native display object.
namespace FairyGUI
{
	public class GGraph : GObject
	{
		internal DisplayObject nativeObject;

		public void SetNativeObject(DisplayObject obj)
		{
			nativeObject = obj;
		}
	}
}
