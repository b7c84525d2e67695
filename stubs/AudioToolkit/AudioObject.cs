// Stand-in for the ClockStone Audio Toolkit: one playing sound or piece of music.
using UnityEngine;

namespace ClockStone
{
	/// <summary>
	/// Plays its item's first clip on game time (after a delay); music loops, other sounds stop at
	/// the clip's end. A stopped object destroys its GameObject.
	/// </summary>
	public class AudioObject : MonoBehaviour
	{
		private float _time;
		private bool _paused;
		private bool _stopped;

		public AudioItem audioItem { get; private set; }

		public string audioID
		{
			get { return audioItem.Name; }
		}

		public string category { get; private set; }

		public float volume { get; internal set; }

		public bool loop { get; private set; }

		/// <summary>Seconds played (negative while the start delay runs).</summary>
		public float audioTime
		{
			get { return _time; }
		}

		internal void Begin(AudioItem item, string categoryName, float volume, float delay, float startTime, bool loop)
		{
			audioItem = item;
			category = categoryName;
			this.volume = volume;
			this.loop = loop;
			_time = startTime - delay;
		}

		public bool IsPlaying()
		{
			return !_stopped && !_paused;
		}

		public bool IsPaused()
		{
			return !_stopped && _paused;
		}

		public float clipLength
		{
			get { return audioItem.subItems[0].Clip.length; }
		}

		public void Pause()
		{
			_paused = true;
		}

		public void Unpause()
		{
			_paused = false;
		}

		public void Stop()
		{
			if (_stopped)
			{
				return;
			}
			_stopped = true;
			AudioController.Forget(this);
			Destroy(gameObject);
		}

		protected void Update()
		{
			if (_stopped || _paused)
			{
				return;
			}
			_time += Time.deltaTime;
			if (!loop && _time >= clipLength)
			{
				Stop();
			}
		}
	}
}
