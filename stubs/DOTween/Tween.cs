// Stand-in for DOTween (DG.Tweening): the base of tweens and sequences, played on game time.
using System;

namespace DG.Tweening
{
	/// <summary>
	/// A timed animation: one loop lasts <see cref="duration"/> seconds, repeated <see cref="loops"/>
	/// times (-1 = forever). A top-level tween is advanced each frame by <see cref="DOTween"/>; a tween
	/// inside a sequence is driven by that sequence (its own loops are not used there).
	/// </summary>
	public abstract class Tween
	{
		internal float duration;
		internal int loops = 1;
		internal object target;
		internal bool autoKill = true;
		internal TweenCallback onComplete;
		internal TweenCallback onUpdate;

		internal bool isSequenced;
		internal bool killed;
		internal bool complete;

		private float _position;
		private float _rendered = -1f;
		private int _completedLoops;

		protected Tween()
		{
			DOTween.Add(this);
		}

		/// <summary>
		/// Shows the tween at <paramref name="to"/> seconds into its loop, coming from
		/// <paramref name="from"/> (-1 = from before its start). Callbacks in (from, to] fire.
		/// </summary>
		internal abstract void Render(float from, float to);

		/// <summary>Advances a top-level tween by one frame; false once it is complete or killed.</summary>
		internal bool Advance(float deltaTime)
		{
			if (killed || complete)
			{
				return false;
			}
			_position += deltaTime;
			while (!killed)
			{
				if (_position < duration)
				{
					RenderTo(_position);
					break;
				}
				RenderTo(duration);
				_completedLoops++;
				if (loops >= 0 && _completedLoops >= loops)
				{
					complete = true;
					break;
				}
				if (duration <= 0f)
				{
					break;
				}
				// A new loop starts over from the beginning (callbacks at 0 fire again).
				_position -= duration;
				_rendered = -1f;
			}
			if (killed)
			{
				return false;
			}
			if (onUpdate != null)
			{
				onUpdate();
			}
			if (complete)
			{
				Finish();
			}
			return !killed && !complete;
		}

		/// <summary>Jumps to the end of the last loop (not for endless loops), then completes.</summary>
		internal void Complete()
		{
			if (killed || complete || loops < 0)
			{
				return;
			}
			RenderTo(duration);
			_completedLoops = loops;
			complete = true;
			if (onUpdate != null)
			{
				onUpdate();
			}
			Finish();
		}

		private void RenderTo(float time)
		{
			Render(_rendered, time);
			_rendered = time;
		}

		private void Finish()
		{
			if (onComplete != null)
			{
				onComplete();
			}
			if (autoKill)
			{
				killed = true;
			}
		}
	}
}
