// Stand-in for the Unity engine: Coroutine, an IEnumerator stepped by the player once a frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// What a routine yields decides when it goes on: null (or anything else) the next frame,
	/// WaitForSeconds after that much game time, an AsyncOperation when it is done, a Coroutine when
	/// that one has finished; a yielded IEnumerator runs nested, and the routine goes on after it.
	/// </summary>
	public sealed class Coroutine
	{
		private readonly MonoBehaviour _owner;
		private readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
		private object _waitingFor;
		private double _resumeAt;
		private int _steppedFrame = -1;
		internal readonly string methodName;
		internal bool finished;

		private Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			_owner = owner;
			_stack.Push(routine);
			this.methodName = methodName;
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null)
			{
				throw new NullReferenceException("routine is null");
			}
			if (owner.destroyed || !owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine coroutine = new Coroutine(owner, routine, methodName);
			owner.routines.Add(coroutine);
			Player.coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		internal MonoBehaviour owner
		{
			get { return _owner; }
		}

		/// <summary>Due to go on: not already moved this frame, and what it waits for is over.</summary>
		internal bool Ready
		{
			get
			{
				if (_steppedFrame == Player.frameCount)
				{
					return false;
				}
				if (_waitingFor is WaitForSeconds)
				{
					return Player.GameTime >= _resumeAt - 1e-9;
				}
				if (_waitingFor is AsyncOperation operation)
				{
					return operation.isDone;
				}
				if (_waitingFor is Coroutine other)
				{
					return other.finished;
				}
				return true;
			}
		}

		/// <summary>Moves the routine on to its next yield (an exception is logged and ends it).</summary>
		internal void Step()
		{
			_steppedFrame = Player.frameCount;
			while (!finished)
			{
				IEnumerator top = _stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Stop();
					Player.LogException(e);
					return;
				}
				if (finished)
				{
					return;
				}
				if (!moved)
				{
					_stack.Pop();
					if (_stack.Count == 0)
					{
						Stop();
						return;
					}
					continue;
				}
				object yielded = top.Current;
				if (yielded is IEnumerator nested)
				{
					_stack.Push(nested);
					continue;
				}
				if (yielded is WaitForSeconds wait)
				{
					_resumeAt = Player.GameTime + wait.seconds;
				}
				_waitingFor = yielded;
				return;
			}
		}

		internal void Stop()
		{
			finished = true;
			_owner.routines.Remove(this);
		}
	}
}
