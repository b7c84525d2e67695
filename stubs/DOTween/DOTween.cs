// Stand-in for DOTween (DG.Tweening): creates tweens and sequences and plays them on game time.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
	/// <summary>
	/// Every tween starts playing when it is made (unless it goes into a sequence) and is advanced
	/// by Time.deltaTime each frame by a <see cref="DOTweenComponent"/> on a DontDestroyOnLoad
	/// GameObject, made with the first tween.
	/// </summary>
	public static class DOTween
	{
		private static readonly List<Tween> _playing = new List<Tween>();
		internal static DOTweenComponent component;

		public static Sequence Sequence()
		{
			return new Sequence();
		}

		/// <summary>A tween of a float property from its value when the tween starts to endValue.</summary>
		public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
		{
			float start = 0f;
			return new Tweener(duration, () => start = getter(), f => setter(start + (endValue - start) * f));
		}

		/// <summary>A tween of a Vector2 property from its value when the tween starts to endValue.</summary>
		public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
		{
			Vector2 start = default(Vector2);
			return new Tweener(duration, () => start = getter(),
				f => setter(new Vector2(start.x + (endValue.x - start.x) * f, start.y + (endValue.y - start.y) * f)));
		}

		/// <summary>
		/// Kills the playing tweens whose target (SetTarget) is <paramref name="target"/>, first
		/// completing them when asked; returns how many.
		/// </summary>
		public static int Kill(object target, bool complete = false)
		{
			int count = 0;
			foreach (Tween tween in _playing.ToArray())
			{
				if (tween.target != null && tween.target.Equals(target))
				{
					tween.Kill(complete);
					count++;
				}
			}
			return count;
		}

		internal static void Add(Tween tween)
		{
			_playing.Add(tween);
			if (component == null)
			{
				GameObject go = new GameObject("[DOTween]");
				UnityEngine.Object.DontDestroyOnLoad(go);
				component = go.AddComponent<DOTweenComponent>();
			}
		}

		internal static void Remove(Tween tween)
		{
			_playing.Remove(tween);
		}

		internal static void Update(float deltaTime)
		{
			foreach (Tween tween in _playing.ToArray())
			{
				bool playing;
				try
				{
					playing = tween.Advance(deltaTime);
				}
				catch (Exception e)
				{
					Debug.LogError("DOTween: a tween callback failed and the tween was killed: " + e);
					tween.killed = true;
					playing = false;
				}
				if (!playing)
				{
					_playing.Remove(tween);
				}
			}
		}
	}
}
