using UnityEngine;
using FairyGUI;

public static class FairyGUIConvert
{
	/// <summary>
	/// A world point in the space the node is placed in (its parent's, y down), ready for
	/// node.xy.
	/// </summary>
	public static Vector3 convertToNodeSpace(GObject node, Vector3 worldPosition)
	{
		GObject space = node.parent != null ? node.parent : GRoot.inst;
		Vector3 local = space.displayObject.WorldToLocal(worldPosition, new Vector3(0, 0, -1));
		return new Vector3(local.x, -local.y, 0);
	}
}
