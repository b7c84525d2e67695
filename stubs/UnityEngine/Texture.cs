// Stand-in for the Unity engine: Texture (no pixels: nothing is rendered).
namespace UnityEngine
{
	public class Texture : UnityEngine.Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}
}
