// Stand-in for the Unity engine: SceneManager over the scenes that the host registers.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// One scene is loaded at a time (mode Single). A load destroys the old scene's objects (those
	/// kept by DontDestroyOnLoad stay), raises sceneUnloaded, builds the new scene and awakes its
	/// objects, then raises activeSceneChanged and sceneLoaded; Start follows on the next frame.
	/// </summary>
	public class SceneManager
	{
		private sealed class Request
		{
			public int index;
			public AsyncOperation operation;
			public int frame;
		}

		private static readonly List<string> names = new List<string>();
		private static readonly List<Action> builds = new List<Action>();
		private static readonly List<Request> requests = new List<Request>();
		private static SceneData active;

		internal static readonly SceneData dontDestroyOnLoadScene = new SceneData(-1, "DontDestroyOnLoad");

		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
		public static event UnityAction<Scene> sceneUnloaded;
		public static event UnityAction<Scene, Scene> activeSceneChanged;

		public static Scene GetActiveScene()
		{
			return new Scene(active);
		}

		/// <summary>Loads the scene at the end of the next frame; the operation is done from then on.</summary>
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
		{
			if (sceneBuildIndex < 0 || sceneBuildIndex >= builds.Count)
			{
				Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded because it has not been added to the build settings");
				return null;
			}
			AsyncOperation operation = new AsyncOperation();
			AddRequest(sceneBuildIndex, operation, 1);
			return operation;
		}

		/// <summary>Loads the scene at the end of the current frame.</summary>
		public static void LoadScene(string sceneName)
		{
			int index = names.IndexOf(sceneName);
			if (index < 0)
			{
				Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			AddRequest(index, null, 0);
		}

		internal static void Register(string name, Action build)
		{
			names.Add(name);
			builds.Add(build);
		}

		/// <summary>The active scene; before the first load, an untitled one.</summary>
		internal static SceneData ActiveOrUntitled()
		{
			if (active == null)
			{
				active = new SceneData(-1, "Untitled");
			}
			return active;
		}

		private static void AddRequest(int index, AsyncOperation operation, int framesLater)
		{
			int frame = (Player.inFrame ? Player.frameCount : Player.frameCount + 1) + framesLater;
			requests.Add(new Request { index = index, operation = operation, frame = frame });
		}

		/// <summary>The loads that are due by the end of this frame, in the order asked.</summary>
		internal static void ProcessLoads()
		{
			foreach (Request request in requests.ToArray())
			{
				if (request.frame <= Player.frameCount)
				{
					requests.Remove(request);
					LoadNow(request.index);
					if (request.operation != null)
					{
						request.operation.isDone = true;
					}
				}
			}
		}

		internal static void LoadNow(int index)
		{
			SceneData old = active;
			if (old != null)
			{
				Player.DestroyScene(old);
				Raise(() => sceneUnloaded?.Invoke(new Scene(old)));
			}
			SceneData scene = new SceneData(index, names[index]);
			active = scene;
			Player.WithDeferredAwake(builds[index]);
			Raise(() => activeSceneChanged?.Invoke(new Scene(old), new Scene(scene)));
			Raise(() => sceneLoaded?.Invoke(new Scene(scene), LoadSceneMode.Single));
		}

		private static void Raise(Action raise)
		{
			try
			{
				raise();
			}
			catch (Exception e)
			{
				Player.LogException(e);
			}
		}
	}
}
