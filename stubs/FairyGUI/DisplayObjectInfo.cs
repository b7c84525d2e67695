// Stand-in for FairyGUI: the component that ties a GameObject to the display object showing it.
using UnityEngine;

namespace FairyGUI
{
	public class DisplayObjectInfo : MonoBehaviour
	{
		public DisplayObject displayObject;
	}
}
