// Stand-in for the Unity engine: GUI (immediate-mode), which draws nothing here.
namespace UnityEngine
{
	public class GUI
	{
		/// <summary>Nothing is drawn: the label's text goes to the log.</summary>
		public static void Label(Rect position, string text, GUIStyle style)
		{
			Debug.Log(text);
		}
	}
}
