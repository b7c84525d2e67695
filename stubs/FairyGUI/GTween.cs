// Stand-in for FairyGUI: the running GObject tweens.
using System.Collections.Generic;

namespace FairyGUI
{
	public static class GTween
	{
		static readonly List<GTweener> _active = new List<GTweener>();

		internal static GTweener Start(GObject target, GTweener.Prop prop, float startA, float startB, float endA, float endB, float duration)
		{
			Stage.EnsureEngine();
			GTweener tweener = new GTweener(target, prop, startA, startB, endA, endB, duration);
			_active.Add(tweener);
			return tweener;
		}

		// Stops the tweens of the target without completing them.
		public static void Kill(object target)
		{
			foreach (GTweener tweener in _active)
			{
				if (tweener.target == target)
				{
					tweener.killed = true;
				}
			}
		}

		internal static void Update(float dt)
		{
			foreach (GTweener tweener in _active.ToArray())
			{
				if (tweener.Update(dt))
				{
					_active.Remove(tweener);
				}
			}
		}
	}
}
