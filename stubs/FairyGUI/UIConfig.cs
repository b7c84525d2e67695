// Stand-in for FairyGUI: global UI settings (kept; nothing is drawn or scrolled here).
using UnityEngine;

namespace FairyGUI
{
	public class UIConfig : MonoBehaviour
	{
		public static string defaultFont;
		public static Color modalLayerColor;
		public static int touchDragSensitivity;
		public static int touchScrollSensitivity;
	}
}
