// Stand-in for the Unity engine: Screen, a 1080x1920 portrait phone screen unless set.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; set; } = 1080;
		public static int height { get; set; } = 1920;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
	}
}
