using Spine;
using Spine.Unity;

public static class SkeletonAnimationExtensions
{
	/// <summary>
	/// Plays the named animation on the track (after the delay) and returns how long until it
	/// ends, in seconds.
	/// </summary>
	public static float setAnimation(this SkeletonAnimation skeletonAnimation, string animationName, bool loop, int trackIndex, float delay)
	{
		TrackEntry entry = skeletonAnimation.AnimationState.SetAnimation(trackIndex, animationName, loop);
		entry.Delay = delay;
		return delay + entry.Animation.Duration;
	}
}
