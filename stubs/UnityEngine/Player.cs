// Stand-in for the Unity engine: the Unity player's part (scenes, prefabs, frames), for the host and tests.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// Runs what Unity's player runs: scene loads, prefab assets, and frames of 1/60 s of game time.
	/// A frame: Start for behaviours that have not started, Update, coroutines, LateUpdate, OnGUI; at
	/// its end the objects destroyed during it (OnDestroy), then the scene loads that are due.
	/// </summary>
	public static class Player
	{
		internal const float FrameTime = 1f / 60f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly List<Object> destroyQueue = new List<Object>();
		private static readonly List<KeyValuePair<AsyncOperation, int>> pendingOperations = new List<KeyValuePair<AsyncOperation, int>>();
		private static readonly Dictionary<string, Action<GameObject>> prefabBuilds = new Dictionary<string, Action<GameObject>>();
		private static readonly Dictionary<string, GameObject> prefabAssets = new Dictionary<string, GameObject>();
		private static readonly List<MonoBehaviour> awaitingAwake = new List<MonoBehaviour>();
		private static HashSet<KeyCode> pressedKeys = new HashSet<KeyCode>();
		private static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		private static int deferAwake;
		private static int buildingAsset;
		private static bool booted;
		private static bool paused;
		private static double pausedSeconds;

		internal static int frameCount;
		internal static bool inFrame;

		/// <summary>Every Debug.Log/LogWarning/LogError line.</summary>
		public static event Action<string> Logged;

		/// <summary>Set by Application.Quit, after OnApplicationQuit.</summary>
		public static bool HasQuit { get; private set; }

		internal static double GameTime
		{
			get { return frameCount * (double)FrameTime; }
		}

		internal static double RealTime
		{
			get { return GameTime + pausedSeconds; }
		}

		internal static bool BuildingAsset
		{
			get { return buildingAsset > 0; }
		}

		/// <summary>The build index is the registration order; build makes the scene's objects.</summary>
		public static void RegisterScene(string name, Action build)
		{
			SceneManager.Register(name, build);
		}

		/// <summary>Resources.Load(path) returns the prefab asset that build makes (once, no messages run).</summary>
		public static void RegisterPrefab(string path, Action<GameObject> build)
		{
			prefabBuilds[PrefabKey(path)] = build;
		}

		/// <summary>Loads scene 0 (once).</summary>
		public static void Boot()
		{
			if (booted)
			{
				return;
			}
			booted = true;
			SceneManager.LoadNow(0);
			ProcessDestroys();
		}

		/// <summary>One frame of 1/60 s of game time.</summary>
		public static void Frame()
		{
			if (!booted)
			{
				throw new InvalidOperationException("Player.Boot() has not run.");
			}
			MainThread.RunQueued();
			MainThread.Run(RunFrame);
		}

		private static void RunFrame()
		{
			frameCount++;
			keysDown = pressedKeys;
			pressedKeys = new HashSet<KeyCode>();
			CompleteOperations();
			inFrame = true;
			try
			{
				RunStarts();
				Broadcast("Update", null, true);
				RunCoroutines();
				Broadcast("LateUpdate", null, true);
				Broadcast("OnGUI", null, true);
			}
			finally
			{
				inFrame = false;
			}
			ProcessDestroys();
			SceneManager.ProcessLoads();
			ProcessDestroys();
			keysDown.Clear();
		}

		/// <summary>
		/// Frames for that much game time; while paused, only the real-time clock moves on.
		/// </summary>
		public static void Run(float seconds)
		{
			if (paused)
			{
				pausedSeconds += seconds;
				return;
			}
			int frames = (int)Math.Round(seconds / (double)FrameTime);
			for (int i = 0; i < frames; i++)
			{
				Frame();
			}
		}

		/// <summary>Input.GetKeyDown(key) is true during the next frame only.</summary>
		public static void PressKey(KeyCode key)
		{
			pressedKeys.Add(key);
		}

		/// <summary>The app going to the background (true) or coming back (false), as on a phone.</summary>
		public static void Pause(bool paused)
		{
			Player.paused = paused;
			if (paused)
			{
				Broadcast("OnApplicationFocus", false, false);
				Broadcast("OnApplicationPause", true, false);
				PlayerPrefs.Save();
			}
			else
			{
				Broadcast("OnApplicationPause", false, false);
				Broadcast("OnApplicationFocus", true, false);
			}
		}

		/// <summary>A native plug-in's message to the GameObject of that name (null argument: none).</summary>
		public static void SendMessage(string objectName, string method, string argument)
		{
			GameObject target = GameObject.Find(objectName);
			if (target == null)
			{
				Debug.LogError("SendMessage: no GameObject named " + objectName);
				return;
			}
			target.SendMessage(method, argument);
		}

		internal static bool KeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		internal static void Quit()
		{
			Broadcast("OnApplicationQuit", null, false);
			PlayerPrefs.Save();
			HasQuit = true;
		}

		internal static void WriteLog(string line)
		{
			Console.WriteLine(line);
			Logged?.Invoke(line);
		}

		internal static void LogException(Exception e)
		{
			Debug.LogError(e.ToString());
		}

		/// <summary>Sends the message to every running behaviour (started ones only, for frame messages).</summary>
		private static void Broadcast(string message, object argument, bool startedOnly)
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (behaviour.awakened && behaviour.Runs && (behaviour.started || !startedOnly))
				{
					if (argument == null)
					{
						behaviour.Invoke(message);
					}
					else
					{
						behaviour.Invoke(message, argument);
					}
				}
			}
		}

		private static void RunStarts()
		{
			for (int i = 0; i < behaviours.Count; i++)
			{
				MonoBehaviour behaviour = behaviours[i];
				if (!behaviour.started && behaviour.awakened && behaviour.Runs)
				{
					behaviour.started = true;
					behaviour.Invoke("Start");
				}
			}
		}

		private static void RunCoroutines()
		{
			foreach (Coroutine routine in coroutines.ToArray())
			{
				if (!routine.finished && routine.owner.Runs && routine.Ready)
				{
					routine.Step();
				}
			}
			coroutines.RemoveAll(routine => routine.finished);
		}

		// ---- Awake ----

		/// <summary>
		/// Runs the action with Awake held back, then awakes what it added, in order (Unity loads a
		/// scene or a prefab whole before any Awake).
		/// </summary>
		internal static void WithDeferredAwake(Action action)
		{
			deferAwake++;
			try
			{
				action();
			}
			finally
			{
				deferAwake--;
			}
			if (deferAwake > 0)
			{
				return;
			}
			while (awaitingAwake.Count > 0)
			{
				MonoBehaviour[] list = awaitingAwake.ToArray();
				awaitingAwake.Clear();
				foreach (MonoBehaviour behaviour in list)
				{
					TryAwake(behaviour);
				}
			}
		}

		/// <summary>Awake, once, when the behaviour's object is active in a loaded scene.</summary>
		internal static void TryAwake(MonoBehaviour behaviour)
		{
			if (deferAwake > 0)
			{
				awaitingAwake.Add(behaviour);
				return;
			}
			if (behaviour.awakened || behaviour.destroyed || behaviour.gameObject.scene == null || !behaviour.gameObject.activeInHierarchy)
			{
				return;
			}
			behaviour.awakened = true;
			behaviour.Invoke("Awake");
		}

		internal static void AwakeHierarchy(GameObject gameObject)
		{
			if (gameObject.destroyed || !gameObject.activeInHierarchy)
			{
				return;
			}
			foreach (MonoBehaviour behaviour in gameObject.Behaviours(true))
			{
				TryAwake(behaviour);
			}
		}

		// ---- Destroy ----

		internal static void QueueDestroy(Object obj)
		{
			if (obj is GameObject gameObject)
			{
				gameObject.pendingDestroy = true;
				foreach (MonoBehaviour behaviour in gameObject.Behaviours(true))
				{
					behaviour.StopAllCoroutines();
				}
			}
			else if (obj is MonoBehaviour behaviour)
			{
				behaviour.pendingDestroy = true;
				behaviour.StopAllCoroutines();
			}
			else if (obj is Transform)
			{
				Debug.LogError("Destroying the transform component is not allowed.");
				return;
			}
			if (!destroyQueue.Contains(obj))
			{
				destroyQueue.Add(obj);
			}
		}

		private static void ProcessDestroys()
		{
			while (destroyQueue.Count > 0)
			{
				Object[] list = destroyQueue.ToArray();
				destroyQueue.Clear();
				foreach (Object obj in list)
				{
					DestroyNow(obj);
				}
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is GameObject gameObject)
			{
				gameObject.DestroyNow();
			}
			else if (obj is MonoBehaviour behaviour)
			{
				behaviour.DestroyNow();
			}
			else if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
				component.destroyed = true;
			}
			else
			{
				obj.destroyed = true;
			}
		}

		/// <summary>Destroys every object of the scene (again for any made while it was being destroyed).</summary>
		internal static void DestroyScene(SceneData scene)
		{
			while (true)
			{
				List<GameObject> roots = objects.FindAll(g => g.ownScene == scene && g.transform.parent == null);
				if (roots.Count == 0)
				{
					return;
				}
				foreach (GameObject root in roots)
				{
					root.DestroyNow();
				}
			}
		}

		// ---- Async operations ----

		/// <summary>An operation that becomes done at the start of the next frame.</summary>
		internal static AsyncOperation NextFrameOperation()
		{
			AsyncOperation operation = new AsyncOperation();
			pendingOperations.Add(new KeyValuePair<AsyncOperation, int>(operation, frameCount + 1));
			return operation;
		}

		private static void CompleteOperations()
		{
			foreach (KeyValuePair<AsyncOperation, int> pending in pendingOperations.ToArray())
			{
				if (pending.Value <= frameCount)
				{
					pending.Key.isDone = true;
					pendingOperations.Remove(pending);
				}
			}
		}

		// ---- Prefabs ----

		/// <summary>The prefab asset registered under that path (the extension does not matter), or null.</summary>
		internal static GameObject PrefabAsset(string path)
		{
			string key = PrefabKey(path);
			if (prefabAssets.TryGetValue(key, out GameObject asset))
			{
				return asset;
			}
			if (!prefabBuilds.TryGetValue(key, out Action<GameObject> build))
			{
				return null;
			}
			buildingAsset++;
			try
			{
				asset = new GameObject(Path.GetFileName(key));
				asset.build = build;
				build(asset);
			}
			finally
			{
				buildingAsset--;
			}
			prefabAssets[key] = asset;
			return asset;
		}

		private static string PrefabKey(string path)
		{
			path = path.Replace('\\', '/');
			string extension = Path.GetExtension(path);
			return extension.Length > 0 ? path.Substring(0, path.Length - extension.Length) : path;
		}
	}
}
