// Stand-in for the Spine runtime: an animation playing on one track of an AnimationState.
namespace Spine
{
	public class TrackEntry
	{
		internal TrackEntry(int trackIndex, Animation animation, bool loop)
		{
			TrackIndex = trackIndex;
			Animation = animation;
			Loop = loop;
		}

		public int TrackIndex { get; private set; }

		public Animation Animation { get; private set; }

		public bool Loop { get; set; }

		/// <summary>Seconds to wait before the animation starts playing.</summary>
		public float Delay { get; set; }

		/// <summary>Seconds played so far.</summary>
		public float TrackTime { get; set; }

		/// <summary>Whether a non-looping animation has played to its end.</summary>
		public bool IsComplete
		{
			get { return !Loop && TrackTime >= Animation.Duration; }
		}

		/// <summary>Time within the animation: wraps when looping, holds the end otherwise.</summary>
		internal float AnimationTime
		{
			get
			{
				float duration = Animation.Duration;
				if (duration <= 0f)
				{
					return 0f;
				}
				return Loop ? TrackTime % duration : System.Math.Min(TrackTime, duration);
			}
		}
	}
}
