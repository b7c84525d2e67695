// Stand-in for the Unity engine: GUIStyle.
namespace UnityEngine
{
	public sealed class GUIStyle
	{
		public GUIStyle()
		{
			normal = new GUIStyleState();
		}

		public TextAnchor alignment { get; set; }
		public int fontSize { get; set; }
		public GUIStyleState normal { get; set; }
	}
}
