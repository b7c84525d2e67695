// Stand-in for the Unity engine: MonoBehaviour, a script whose messages are found by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Unity calls a script's message methods (Awake, Start, Update, LateUpdate, OnDestroy, OnGUI,
	/// OnApplicationPause/Focus/Quit, SendMessage targets) by name, public or private; so does the
	/// player here (see Player).
	/// </summary>
	public class MonoBehaviour : UnityEngine.Component
	{
		internal bool awakened;
		internal bool started;
		internal bool pendingDestroy;
		internal readonly List<Coroutine> routines = new List<Coroutine>();

		/// <summary>Not destroyed (nor about to be), on an active object in a loaded scene.</summary>
		internal bool Runs
		{
			get
			{
				return !destroyed && !pendingDestroy && gameObject.scene != null
					&& !gameObject.PendingDestroy && gameObject.activeInHierarchy;
			}
		}

		/// <summary>Runs the routine up to its first yield now, then once a frame after Update.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Coroutine.Start(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo method = Messages.Find(GetType(), methodName, 0);
			if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Coroutine.Start(this, (IEnumerator)method.Invoke(this, null), methodName);
		}

		/// <summary>Stops the coroutines of this behaviour that were started by that method name.</summary>
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine routine in routines.ToArray())
			{
				if (routine.methodName == methodName)
				{
					routine.Stop();
				}
			}
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine routine in routines.ToArray())
			{
				routine.Stop();
			}
		}

		/// <summary>
		/// Calls the message if this script has it (one that takes no parameter), as Unity does: an
		/// exception is logged and does not stop the caller. A Start that returns an IEnumerator
		/// runs as a coroutine.
		/// </summary>
		internal void Invoke(string message)
		{
			Call(Messages.Find(GetType(), message, 0), message, null);
		}

		/// <summary>The message with the argument if it takes one, else without it; false if there is none.</summary>
		internal bool Invoke(string message, object argument)
		{
			MethodInfo method = Messages.Find(GetType(), message, 1);
			if (method != null)
			{
				Call(method, message, new object[] { argument });
				return true;
			}
			method = Messages.Find(GetType(), message, 0);
			Call(method, message, null);
			return method != null;
		}

		private void Call(MethodInfo method, string message, object[] args)
		{
			if (method == null)
			{
				return;
			}
			try
			{
				object result = method.Invoke(this, args);
				if (message == "Start" && result is IEnumerator routine)
				{
					StartCoroutine(routine);
				}
			}
			catch (TargetInvocationException e)
			{
				Player.LogException(e.InnerException);
			}
			catch (ArgumentException e)
			{
				Debug.LogError("Failed to call function " + message + " of class " + GetType().Name + ": " + e.Message);
			}
		}

		/// <summary>OnDestroy (if Awake ran), coroutines stopped, the component removed from its object.</summary>
		internal void DestroyNow()
		{
			if (destroyed)
			{
				return;
			}
			StopAllCoroutines();
			if (awakened)
			{
				Invoke("OnDestroy");
			}
			destroyed = true;
			gameObject.components.Remove(this);
			Player.behaviours.Remove(this);
		}
	}

	/// <summary>Finds message methods by name and parameter count (instance, public or not, on the type or a base).</summary>
	internal static class Messages
	{
		private static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();

		internal static MethodInfo Find(Type type, string name, int parameters)
		{
			if (cache.TryGetValue((type, name, parameters), out MethodInfo found))
			{
				return found;
			}
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
			{
				foreach (MethodInfo method in t.GetMethods(flags))
				{
					if (method.Name == name && method.GetParameters().Length == parameters && !method.IsGenericMethodDefinition)
					{
						found = method;
						break;
					}
				}
			}
			cache[(type, name, parameters)] = found;
			return found;
		}
	}
}
