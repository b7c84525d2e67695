// Stand-in for DOTween (DG.Tweening): control and queries on a tween.
namespace DG.Tweening
{
	public static class TweenExtensions
	{
		/// <summary>Length in seconds; with loops, of all of them (endless loops: infinity).</summary>
		public static float Duration(this Tween t, bool includeLoops = true)
		{
			if (!includeLoops)
			{
				return t.duration;
			}
			return t.loops < 0 ? float.PositiveInfinity : t.duration * t.loops;
		}

		/// <summary>Stops the tween for good; with complete, it first jumps to its end.</summary>
		public static void Kill(this Tween t, bool complete = false)
		{
			if (t.killed)
			{
				return;
			}
			if (complete)
			{
				t.Complete();
			}
			t.killed = true;
			DOTween.Remove(t);
		}
	}
}
