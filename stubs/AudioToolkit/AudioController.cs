// Stand-in for the ClockStone Audio Toolkit: the AudioController that plays music and sounds.
using System;
using System.Collections.Generic;
using ClockStone;
using UnityEngine;

/// <summary>
/// The main (non-additional) controller is the singleton that the static calls use. Audio items are
/// known by id as they are first asked for, each with one blank clip of
/// <see cref="DefaultClipLength"/> seconds. Music goes to the "Music" category and loops; other
/// sounds go to "SFX". What plays, stops, pauses and mutes is written to the log.
/// </summary>
public class AudioController : SingletonMonoBehaviour<AudioController>
{
	public const string MusicCategory = "Music";
	public const string SoundCategory = "SFX";
	public const float DefaultClipLength = 1f;

	/// <summary>An extra controller (e.g. in a scene) that adds to the main one.</summary>
	public bool isAdditionalAudioController;

	private bool _musicEnabled = true;
	private bool _soundMuted;
	private readonly Dictionary<string, AudioItem> _items = new Dictionary<string, AudioItem>();
	private readonly Dictionary<string, float> _categoryVolumes = new Dictionary<string, float>();
	private readonly List<AudioObject> _playing = new List<AudioObject>();
	private AudioObject _currentMusic;

	/// <summary>Off: the current music stops and no music plays.</summary>
	public bool musicEnabled
	{
		get { return _musicEnabled; }
		set
		{
			_musicEnabled = value;
			Debug.Log(value ? "Audio: music unmuted" : "Audio: music muted");
			if (!value && _currentMusic != null)
			{
				_currentMusic.Stop();
			}
		}
	}

	/// <summary>On: sounds other than music do not play, and playing ones stop.</summary>
	public bool soundMuted
	{
		get { return _soundMuted; }
		set
		{
			_soundMuted = value;
			Debug.Log(value ? "Audio: sound muted" : "Audio: sound unmuted");
			if (value)
			{
				foreach (AudioObject audio in _playing.ToArray())
				{
					if (audio != _currentMusic)
					{
						audio.Stop();
					}
				}
			}
		}
	}

	protected override void Awake()
	{
		if (!isAdditionalAudioController)
		{
			base.Awake();
		}
	}

	private static AudioController Main
	{
		get { return Instance; }
	}

	/// <summary>The music playing (or paused), or null.</summary>
	public static AudioObject GetCurrentMusic()
	{
		AudioController main = DoesInstanceExist();
		return main == null ? null : main._currentMusic;
	}

	/// <summary>The item of that id, made on first request with one blank clip.</summary>
	public static AudioItem GetAudioItem(string audioID)
	{
		AudioController main = Main;
		if (main == null)
		{
			return null;
		}
		AudioItem item;
		if (!main._items.TryGetValue(audioID, out item))
		{
			AudioClip clip = new AudioClip();
			clip.length = DefaultClipLength;
			item = new AudioItem(audioID, new AudioSubItem[] { new AudioSubItem { Clip = clip } });
			main._items[audioID] = item;
		}
		return item;
	}

	public static void EnableMusic(bool b)
	{
		if (Main != null)
		{
			Main.musicEnabled = b;
		}
	}

	public static void MuteSound(bool mute)
	{
		if (Main != null)
		{
			Main.soundMuted = mute;
		}
	}

	/// <summary>Volume of a category (0..1), applied to what plays in it.</summary>
	public static void SetCategoryVolume(string name, float volume)
	{
		if (Main == null)
		{
			return;
		}
		Main._categoryVolumes[name] = volume;
		Debug.Log("Audio: category " + name + " volume " + volume);
	}

	public static float GetCategoryVolume(string name)
	{
		float volume;
		return Main != null && Main._categoryVolumes.TryGetValue(name, out volume) ? volume : 1f;
	}

	/// <summary>Replaces the current music; null (nothing plays) while music is disabled.</summary>
	public static AudioObject PlayMusic(string audioID, float volume, float delay)
	{
		AudioController main = Main;
		if (main == null)
		{
			return null;
		}
		if (!main._musicEnabled)
		{
			Debug.Log("Audio: music muted, " + audioID + " not played");
			return null;
		}
		if (main._currentMusic != null)
		{
			main._currentMusic.Stop();
		}
		Debug.Log("Audio: play music " + audioID);
		main._currentMusic = main.Launch(audioID, MusicCategory, volume, delay, 0f, true);
		return main._currentMusic;
	}

	/// <summary>Plays a sound once; null (nothing plays) while sound is muted.</summary>
	public static AudioObject Play(string audioID, float volume, float delay, float startTime)
	{
		AudioController main = Main;
		if (main == null || string.IsNullOrEmpty(audioID))
		{
			return null;
		}
		if (main._soundMuted)
		{
			Debug.Log("Audio: sound muted, " + audioID + " not played");
			return null;
		}
		Debug.Log("Audio: play " + audioID);
		return main.Launch(audioID, SoundCategory, volume, delay, startTime, false);
	}

	public static void PauseMusic()
	{
		AudioObject music = GetCurrentMusic();
		if (music != null)
		{
			music.Pause();
			Debug.Log("Audio: music paused");
		}
	}

	public static void UnpauseMusic()
	{
		AudioObject music = GetCurrentMusic();
		if (music != null)
		{
			music.Unpause();
			Debug.Log("Audio: music resumed");
		}
	}

	public static void StopMusic()
	{
		AudioObject music = GetCurrentMusic();
		if (music != null)
		{
			music.Stop();
			Debug.Log("Audio: music stopped");
		}
	}

	/// <summary>Stops every playing object of that audio id.</summary>
	public static void Stop(string audioID)
	{
		ForEachPlaying(audio => audio.audioID == audioID, audio => audio.Stop());
		Debug.Log("Audio: stop " + audioID);
	}

	public static void PauseCategory(string categoryName)
	{
		ForEachPlaying(audio => audio.category == categoryName, audio => audio.Pause());
		Debug.Log("Audio: category " + categoryName + " paused");
	}

	public static void UnpauseCategory(string categoryName)
	{
		ForEachPlaying(audio => audio.category == categoryName, audio => audio.Unpause());
		Debug.Log("Audio: category " + categoryName + " resumed");
	}

	public static void StopCategory(string categoryName)
	{
		ForEachPlaying(audio => audio.category == categoryName, audio => audio.Stop());
		Debug.Log("Audio: category " + categoryName + " stopped");
	}

	/// <summary>Called by an AudioObject when it stops.</summary>
	internal static void Forget(AudioObject audio)
	{
		AudioController main = DoesInstanceExist();
		if (main == null)
		{
			return;
		}
		main._playing.Remove(audio);
		if (main._currentMusic == audio)
		{
			main._currentMusic = null;
		}
	}

	private static void ForEachPlaying(Predicate<AudioObject> match, Action<AudioObject> action)
	{
		AudioController main = DoesInstanceExist();
		if (main == null)
		{
			return;
		}
		foreach (AudioObject audio in main._playing.ToArray())
		{
			if (match(audio))
			{
				action(audio);
			}
		}
	}

	private AudioObject Launch(string audioID, string category, float volume, float delay, float startTime, bool loop)
	{
		AudioItem item = GetAudioItem(audioID);
		GameObject go = new GameObject("AudioObject:" + audioID);
		DontDestroyOnLoad(go);
		AudioObject audio = go.AddComponent<AudioObject>();
		audio.Begin(item, category, volume * GetCategoryVolume(category), delay, startTime, loop);
		_playing.Add(audio);
		return audio;
	}

	protected override void OnDestroy()
	{
		foreach (AudioObject audio in _playing.ToArray())
		{
			audio.Stop();
		}
		base.OnDestroy();
	}
}
