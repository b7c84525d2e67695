// Stand-in for DOTween (DG.Tweening): a tween of one value from its value at start to an end value.
using System;

namespace DG.Tweening
{
	/// <summary>
	/// Made by <c>DOTween.To(getter, setter, endValue, duration)</c>. The start value is read when
	/// the tween first runs; then each frame the setter gets the value eased (out-quad, DOTween's
	/// default ease) from start to end.
	/// </summary>
	public class Tweener : Tween
	{
		private readonly Action _startup;
		private readonly Action<float> _apply;
		private bool _started;

		internal Tweener(float duration, Action startup, Action<float> apply)
		{
			this.duration = Math.Max(0f, duration);
			_startup = startup;
			_apply = apply;
		}

		internal override void Render(float from, float to)
		{
			if (to < 0f)
			{
				return;
			}
			if (!_started)
			{
				_started = true;
				_startup();
			}
			float t = duration <= 0f ? 1f : Math.Min(1f, to / duration);
			_apply(1f - (1f - t) * (1f - t));
		}
	}
}
