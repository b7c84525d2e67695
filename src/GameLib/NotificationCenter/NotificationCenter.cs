using System.Collections.Generic;
using FairyGUI;

namespace GameLib.NotificationCenter
{
	/// <summary>
	/// Message bus: observers register a callback under a name; Post calls every callback
	/// registered under that name, in registration order.
	/// </summary>
	public class NotificationCenter
	{
		private class Observer
		{
			public object target;
			public NotificationCallback callback;
		}

		private static NotificationCenter _default;

		public static NotificationCenter Default
		{
			get
			{
				if (_default == null)
				{
					_default = new NotificationCenter();
				}
				return _default;
			}
		}

		private readonly Dictionary<string, List<Observer>> _observers = new Dictionary<string, List<Observer>>();

		public void Register(string name, object observer, NotificationCallback callback)
		{
			List<Observer> list;
			if (!_observers.TryGetValue(name, out list))
			{
				list = new List<Observer>();
				_observers[name] = list;
			}
			list.Add(new Observer() { target = observer, callback = callback });
		}

		/// <summary>
		/// Removes every registration of the observer, under any name.
		/// </summary>
		public void RemoveRegister(object observer)
		{
			foreach (List<Observer> list in _observers.Values)
			{
				list.RemoveAll(o => o.target == observer);
			}
		}

		/// <summary>
		/// Removes the observer's registrations under the name; with a callback, only that one.
		/// </summary>
		public void RemoveRegister(string name, object observer, NotificationCallback callback = null)
		{
			List<Observer> list;
			if (_observers.TryGetValue(name, out list))
			{
				list.RemoveAll(o => o.target == observer && (callback == null || o.callback == callback));
			}
		}

		/// <summary>
		/// With async, the observers are called on the next frame (FairyGUI's timers) rather than
		/// now; in both cases the observers are the ones registered when delivery happens.
		/// </summary>
		public void Post(string name, object source = null, object userInfo = null, bool async = false)
		{
			if (async)
			{
				Timers.inst.Add(0, 1, (param) => Deliver(name, source, userInfo));
			}
			else
			{
				Deliver(name, source, userInfo);
			}
		}

		private void Deliver(string name, object source, object userInfo)
		{
			List<Observer> list;
			if (!_observers.TryGetValue(name, out list) || list.Count == 0)
			{
				return;
			}

			// A snapshot, so callbacks may register or remove while the message is delivered.
			Observer[] observers = list.ToArray();
			NotificationMessage message = NotificationMessage.Take(name, source, userInfo);
			try
			{
				foreach (Observer observer in observers)
				{
					if (list.Contains(observer))
					{
						observer.callback(message);
					}
				}
			}
			finally
			{
				NotificationMessage.Return(message);
			}
		}
	}
}
