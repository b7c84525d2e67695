// Stand-in for FairyGUI: one event of an object, with normal (bubbling) and capture handlers.
using System;
using System.Collections.Generic;

namespace FairyGUI
{
	public class EventListener
	{
		readonly object _owner;
		readonly string _type;
		readonly List<Delegate> _callbacks = new List<Delegate>();
		readonly List<EventCallback1> _captures = new List<EventCallback1>();

		internal EventListener(object owner, string type)
		{
			_owner = owner;
			_type = type;
		}

		// Adding a handler that is already there moves it to the end (no duplicates).
		public void Add(EventCallback0 callback)
		{
			_callbacks.Remove(callback);
			_callbacks.Add(callback);
		}

		public void Add(EventCallback1 callback)
		{
			_callbacks.Remove(callback);
			_callbacks.Add(callback);
		}

		public void Remove(EventCallback0 callback)
		{
			_callbacks.Remove(callback);
		}

		public void Remove(EventCallback1 callback)
		{
			_callbacks.Remove(callback);
		}

		public void AddCapture(EventCallback1 callback)
		{
			_captures.Remove(callback);
			_captures.Add(callback);
		}

		public void RemoveCapture(EventCallback1 callback)
		{
			_captures.Remove(callback);
		}

		// Dispatches to this object only (no bubbling).
		public void Call()
		{
			Call(null);
		}

		public void Call(object data)
		{
			EventContext context = new EventContext(_type, data);
			CallCaptures(context);
			CallHandlers(context);
		}

		internal void CallCaptures(EventContext context)
		{
			context.sender = _owner;
			foreach (EventCallback1 callback in _captures.ToArray())
			{
				callback(context);
			}
		}

		internal void CallHandlers(EventContext context)
		{
			context.sender = _owner;
			foreach (Delegate callback in _callbacks.ToArray())
			{
				EventCallback0 callback0 = callback as EventCallback0;
				if (callback0 != null)
				{
					callback0();
				}
				else
				{
					((EventCallback1)callback)(context);
				}
			}
		}

		// Capture handlers from the root down to the target, then normal handlers from the target
		// up to the root until one stops the propagation.
		internal static void Bubble(GObject target, string type)
		{
			List<GObject> chain = new List<GObject>();
			for (GObject o = target; o != null; o = o.parent)
			{
				chain.Add(o);
			}
			EventContext context = new EventContext(type, null);
			for (int i = chain.Count - 1; i >= 0; i--)
			{
				EventListener listener = chain[i].FindListener(type);
				if (listener != null)
				{
					listener.CallCaptures(context);
				}
			}
			for (int i = 0; i < chain.Count && !context.isStopped; i++)
			{
				EventListener listener = chain[i].FindListener(type);
				if (listener != null)
				{
					listener.CallHandlers(context);
				}
			}
		}
	}
}
