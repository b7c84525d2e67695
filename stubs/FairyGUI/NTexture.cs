// Stand-in for FairyGUI: a texture wrapper.
using UnityEngine;

namespace FairyGUI
{
	public class NTexture
	{
		public NTexture(Texture texture)
		{
			nativeTexture = texture;
		}

		public Texture nativeTexture { get; private set; }
	}
}
