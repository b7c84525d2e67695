// Stand-in for the Unity engine: RenderTexture, a render target of a size (blank).
namespace UnityEngine
{
	public class RenderTexture : UnityEngine.Texture
	{
		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>The target that ReadPixels would read from.</summary>
		public static RenderTexture active { get; set; }
	}
}
