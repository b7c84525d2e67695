// Stand-in for FairyGUI: a display object's graphics; nothing is drawn, so no mesh and a blank texture.
using UnityEngine;

namespace FairyGUI
{
	public class NGraphics
	{
		public MeshRenderer meshRenderer
		{
			get { return null; }
		}

		public NTexture texture { get; set; }
	}
}
