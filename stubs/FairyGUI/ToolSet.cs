// Stand-in for FairyGUI.Utils: ToolSet.
using UnityEngine;

namespace FairyGUI.Utils
{
	public static class ToolSet
	{
		// Reparents a transform, keeping its local placement. Display objects have no engine
		// transform in this stand-in (DisplayObject.cachedTransform is null): nothing to move then.
		public static void SetParent(Transform t, Transform parent)
		{
			if (t != null)
			{
				t.SetParent(parent, false);
			}
		}
	}
}
