// Stand-in for the Unity engine: MeshRenderer (nothing is rendered).
namespace UnityEngine
{
	public class MeshRenderer : UnityEngine.Component
	{
		public string sortingLayerName { get; set; }
	}
}
