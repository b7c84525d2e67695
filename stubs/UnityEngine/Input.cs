// Stand-in for the Unity engine: Input, keys pressed through Player.PressKey.
namespace UnityEngine
{
	public static class Input
	{
		public static bool multiTouchEnabled { get; set; } = true;

		/// <summary>True during the frame after Player.PressKey(key).</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return Player.KeyDown(key);
		}
	}
}
