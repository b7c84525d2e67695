// Stand-in for FairyGUI: a component's transition. It plays for its duration on game time
// (nothing is animated), calls its hooks at their times and then its completion callback.
using System.Collections.Generic;

namespace FairyGUI
{
	public class Transition
	{
		static readonly List<Transition> _playing = new List<Transition>();

		internal readonly string name;
		readonly GComponent _owner;
		readonly float _duration;
		readonly List<KeyValuePair<string, float>> _hooks;
		readonly Dictionary<string, TransitionHook> _hookCallbacks = new Dictionary<string, TransitionHook>();

		int _totalTimes, _playedTimes, _generation;
		float _delayLeft, _elapsed, _hooksDoneUpTo;
		PlayCompleteCallback _onComplete;

		internal Transition(GComponent owner, string name, float duration, List<KeyValuePair<string, float>> hooks)
		{
			_owner = owner;
			this.name = name;
			_duration = duration;
			_hooks = hooks;
		}

		/// <summary>
		/// This is only kept. Nothing is drawn in this stub, so the value has no effect; in
		/// FairyGUI it invalidates the owner's batching each frame while the transition plays.
		/// </summary>
		public bool invalidateBatchingEveryFrame { get; set; }

		public bool playing { get; private set; }

		public void Play()
		{
			Play(1, 0, null);
		}

		public void Play(PlayCompleteCallback onComplete)
		{
			Play(1, 0, onComplete);
		}

		// times < 0 plays forever.
		public void Play(int times, float delay, PlayCompleteCallback onComplete)
		{
			Stop(true);
			_totalTimes = times;
			_playedTimes = 0;
			_delayLeft = delay;
			_elapsed = 0;
			_hooksDoneUpTo = -1;
			_onComplete = onComplete;
			_generation++;
			playing = true;
			_playing.Add(this);
		}

		// Stops without calling the completion callback.
		public void Stop()
		{
			Stop(false);
		}

		void Stop(bool processCallback)
		{
			if (!playing)
			{
				return;
			}
			playing = false;
			_playing.Remove(this);
			PlayCompleteCallback callback = _onComplete;
			_onComplete = null;
			if (processCallback && callback != null)
			{
				callback();
			}
		}

		public void SetHook(string label, TransitionHook callback)
		{
			_hookCallbacks[label] = callback;
		}

		internal static void UpdateAll(float dt)
		{
			foreach (Transition t in _playing.ToArray())
			{
				if (t.playing)
				{
					t.Update(dt);
				}
			}
		}

		void Update(float dt)
		{
			if (_owner.isDisposed)
			{
				Stop(false);
				return;
			}
			if (_delayLeft > 0)
			{
				_delayLeft -= dt;
				if (_delayLeft > 0)
				{
					return;
				}
				dt = -_delayLeft;
				_delayLeft = 0;
			}
			_elapsed += dt;
			int generation = _generation;
			float reached = _elapsed < _duration ? _elapsed : _duration;
			foreach (KeyValuePair<string, float> hook in _hooks)
			{
				if (hook.Value > _hooksDoneUpTo && hook.Value <= reached)
				{
					TransitionHook callback;
					if (_hookCallbacks.TryGetValue(hook.Key, out callback) && callback != null)
					{
						callback();
					}
					if (!playing || generation != _generation)
					{
						return;
					}
				}
			}
			_hooksDoneUpTo = reached;
			if (_elapsed < _duration)
			{
				return;
			}
			_playedTimes++;
			if (_totalTimes < 0 || _playedTimes < _totalTimes)
			{
				_elapsed = _duration > 0 ? _elapsed - _duration : 0;
				_hooksDoneUpTo = -1;
				return;
			}
			Stop(true);
		}
	}
}
