// Stand-in for DOTween (DG.Tweening): the chained settings of tweens and sequences.
namespace DG.Tweening
{
	public static class TweenSettingsExtensions
	{
		/// <summary>Number of loops; -1 = forever.</summary>
		public static T SetLoops<T>(this T t, int loops) where T : Tween
		{
			t.loops = loops == 0 ? 1 : loops;
			return t;
		}

		/// <summary>The object the tween belongs to, for DOTween.Kill(target).</summary>
		public static T SetTarget<T>(this T t, object target) where T : Tween
		{
			t.target = target;
			return t;
		}

		/// <summary>Whether the tween is killed when it completes (default true).</summary>
		public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween
		{
			t.autoKill = autoKillOnCompletion;
			return t;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}

		/// <summary>Called every frame the tween advances.</summary>
		public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onUpdate = action;
			return t;
		}

		public static Sequence Append(this Sequence s, Tween t)
		{
			s.AddAtEnd(t);
			return s;
		}

		/// <summary>Adds the tween at the start time of the last tween, interval or callback added.</summary>
		public static Sequence Join(this Sequence s, Tween t)
		{
			s.AddJoined(t);
			return s;
		}

		public static Sequence AppendInterval(this Sequence s, float interval)
		{
			s.AddInterval(interval);
			return s;
		}

		public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
		{
			s.AddCallback(callback);
			return s;
		}
	}
}
