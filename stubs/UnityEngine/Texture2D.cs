// Stand-in for the Unity engine: Texture2D, a blank image of a size.
using System.IO;

namespace UnityEngine
{
	public sealed class Texture2D : UnityEngine.Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height)
		{
		}

		/// <summary>Nothing is rendered, so there are no pixels to read: the texture stays blank.</summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
		}

		/// <summary>No GPU to upload to.</summary>
		public void Apply()
		{
		}

		/// <summary>A blank texture of the image file's size (read from a PNG header; 0x0 otherwise).</summary>
		internal static Texture2D Blank(string file)
		{
			byte[] header = new byte[24];
			int read;
			using (FileStream stream = File.OpenRead(file))
			{
				read = stream.Read(header, 0, header.Length);
			}
			bool png = read == 24 && header[0] == 0x89 && header[1] == (byte)'P' && header[2] == (byte)'N' && header[3] == (byte)'G';
			return png ? new Texture2D(BigEndian(header, 16), BigEndian(header, 20)) : new Texture2D(0, 0);
		}

		private static int BigEndian(byte[] b, int at)
		{
			return (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];
		}
	}
}
