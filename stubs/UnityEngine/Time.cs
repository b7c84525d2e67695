// Stand-in for the Unity engine: Time, on the player's game time (1/60 s a frame).
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime
		{
			get { return Player.FrameTime; }
		}

		public static float unscaledDeltaTime
		{
			get { return Player.FrameTime; }
		}

		/// <summary>Game time since the boot: frames times 1/60 s.</summary>
		public static float time
		{
			get { return (float)Player.GameTime; }
		}

		/// <summary>Game time plus the time spent paused in the background.</summary>
		public static float realtimeSinceStartup
		{
			get { return (float)Player.RealTime; }
		}

		public static int frameCount
		{
			get { return Player.frameCount; }
		}
	}
}
