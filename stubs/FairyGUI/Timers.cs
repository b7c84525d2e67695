// Stand-in for FairyGUI: timers on game time, advanced each frame by the stage.
using System.Collections.Generic;

namespace FairyGUI
{
	public class Timers
	{
		class Item
		{
			public float interval;
			public int repeat;
			public TimerCallback callback;
			public object param;
			public float elapsed;
			public bool deleted;
		}

		static Timers _inst;
		readonly List<Item> _items = new List<Item>();

		public static Timers inst
		{
			get
			{
				if (_inst == null)
				{
					_inst = new Timers();
					Stage.EnsureEngine();
				}
				return _inst;
			}
		}

		public void Add(float interval, int repeat, TimerCallback callback)
		{
			Add(interval, repeat, callback, null);
		}

		// repeat 0 = forever. Adding a callback that is already there restarts it with the new values.
		public void Add(float interval, int repeat, TimerCallback callback, object callbackParam)
		{
			Item t = Find(callback);
			if (t == null)
			{
				t = new Item();
				_items.Add(t);
			}
			t.interval = interval;
			t.repeat = repeat;
			t.callback = callback;
			t.param = callbackParam;
			t.elapsed = 0;
		}

		// Called next frame, once.
		public void CallLater(TimerCallback callback)
		{
			Add(0.001f, 1, callback);
		}

		// Called every frame.
		public void AddUpdate(TimerCallback callback)
		{
			Add(0, 0, callback);
		}

		public bool Exists(TimerCallback callback)
		{
			return Find(callback) != null;
		}

		public void Remove(TimerCallback callback)
		{
			Item t = Find(callback);
			if (t != null)
			{
				t.deleted = true;
				_items.Remove(t);
			}
		}

		Item Find(TimerCallback callback)
		{
			return _items.Find(t => t.callback == callback);
		}

		internal void Update(float dt)
		{
			foreach (Item t in _items.ToArray())
			{
				if (t.deleted)
				{
					continue;
				}
				t.elapsed += dt;
				if (t.elapsed < t.interval)
				{
					continue;
				}
				t.elapsed -= t.interval;
				if (t.elapsed < 0 || t.elapsed > 0.03f)
				{
					t.elapsed = 0;
				}
				if (t.repeat > 0 && --t.repeat == 0)
				{
					t.deleted = true;
					_items.Remove(t);
				}
				t.callback(t.param);
			}
		}
	}
}
