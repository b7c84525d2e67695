// Stand-in for FairyGUI.Utils: ToolSet.
using UnityEngine;

namespace FairyGUI.Utils
{
	public static class ToolSet
	{
		// Reparents an engine transform. Display objects have no engine transform in this
		// stand-in (DisplayObject.cachedTransform is null), so there is nothing to move.
		public static void SetParent(Transform t, Transform parent)
		{
		}
	}
}
