// Stand-in for DOTween (DG.Tweening): a timeline of tweens, intervals and callbacks.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
	/// <summary>
	/// Made by <c>DOTween.Sequence()</c>. Items sit at times on the timeline (Append at the end,
	/// Join at the start of the last added item); the sequence lasts until its last item ends.
	/// </summary>
	public sealed class Sequence : Tween
	{
		private sealed class Item
		{
			public float start;
			public Tween tween;
			public TweenCallback callback;
		}

		private readonly List<Item> _items = new List<Item>();
		private float _lastInsertTime;

		internal Sequence()
		{
		}

		internal void Insert(float start, Tween tween)
		{
			if (tween.isSequenced)
			{
				throw new InvalidOperationException("The tween is already in a sequence.");
			}
			tween.isSequenced = true;
			DOTween.Remove(tween);
			_items.Add(new Item { start = start, tween = tween });
			_lastInsertTime = start;
			duration = Math.Max(duration, start + tween.duration);
		}

		internal void AddAtEnd(Tween tween)
		{
			Insert(duration, tween);
		}

		internal void AddJoined(Tween tween)
		{
			Insert(_lastInsertTime, tween);
		}

		internal void AddInterval(float interval)
		{
			_lastInsertTime = duration;
			duration += Math.Max(0f, interval);
		}

		internal void AddCallback(TweenCallback callback)
		{
			_lastInsertTime = duration;
			_items.Add(new Item { start = duration, callback = callback });
		}

		internal override void Render(float from, float to)
		{
			foreach (Item item in _items)
			{
				if (item.callback != null)
				{
					if (from < item.start && item.start <= to)
					{
						item.callback();
					}
				}
				else if (to >= item.start && from < item.start + item.tween.duration)
				{
					item.tween.Render(from - item.start, Math.Min(to - item.start, item.tween.duration));
				}
			}
		}
	}
}
