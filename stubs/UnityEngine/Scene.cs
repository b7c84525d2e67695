// Stand-in for the Unity engine: Scene, a handle to a loaded (or once loaded) scene.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal readonly SceneData data;

		internal Scene(SceneData data)
		{
			this.data = data;
		}

		/// <summary>-1 for no scene (or one not in the build).</summary>
		public int buildIndex
		{
			get { return data == null ? -1 : data.buildIndex; }
		}

		public string name
		{
			get { return data == null ? null : data.name; }
		}
	}

	internal sealed class SceneData
	{
		internal readonly int buildIndex;
		internal readonly string name;

		internal SceneData(int buildIndex, string name)
		{
			this.buildIndex = buildIndex;
			this.name = name;
		}
	}
}
