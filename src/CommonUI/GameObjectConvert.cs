using UnityEngine;
using FairyGUI;

public static class GameObjectConvert
{
	/// <summary>
	/// A point of the node's local space (y up) in world space. A node shown inside the UI (its
	/// GameObject wrapped by a display object) is placed by that display object; any other node
	/// stands at the world origin unscaled.
	/// </summary>
	public static Vector3 convertToWorldSpace(Component node, Vector3 position)
	{
		DisplayObjectInfo info = node.GetComponent<DisplayObjectInfo>();
		if (info != null && info.displayObject != null)
		{
			return info.displayObject.LocalToWorld(position);
		}
		return position;
	}
}
