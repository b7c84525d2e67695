// Stand-in for the Spine runtime: plays animations on tracks and poses a skeleton from them.
using System;
using System.Collections.Generic;

namespace Spine
{
	public class AnimationState
	{
		private readonly SkeletonData _data;
		private readonly List<TrackEntry> _tracks = new List<TrackEntry>();

		public AnimationState(SkeletonData data)
		{
			_data = data;
		}

		/// <summary>Starts the named animation on the track now, replacing what played there.</summary>
		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			Animation animation = _data.FindAnimation(animationName);
			if (animation == null)
			{
				throw new ArgumentException("Animation not found: " + animationName, "animationName");
			}
			while (_tracks.Count <= trackIndex)
			{
				_tracks.Add(null);
			}
			TrackEntry entry = new TrackEntry(trackIndex, animation, loop);
			_tracks[trackIndex] = entry;
			return entry;
		}

		/// <summary>The entry playing on the track, or null.</summary>
		public TrackEntry GetCurrent(int trackIndex)
		{
			return trackIndex < _tracks.Count ? _tracks[trackIndex] : null;
		}

		public void Update(float delta)
		{
			foreach (TrackEntry entry in _tracks)
			{
				if (entry == null)
				{
					continue;
				}
				if (entry.Delay > 0f)
				{
					float wait = Math.Min(entry.Delay, delta);
					entry.Delay -= wait;
					entry.TrackTime += delta - wait;
				}
				else
				{
					entry.TrackTime += delta;
				}
			}
		}

		/// <summary>Setup pose, then each started track in order (a later track wins).</summary>
		public void Apply(Skeleton skeleton)
		{
			skeleton.SetToSetupPose();
			foreach (TrackEntry entry in _tracks)
			{
				if (entry != null && entry.Delay <= 0f)
				{
					entry.Animation.Apply(skeleton, entry.AnimationTime);
				}
			}
		}
	}
}
