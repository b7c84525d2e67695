// Stand-in for FairyGUI: GoWrapper, a display object that shows a GameObject (a Spine skeleton,
// particles) inside the UI, in the place of the graph that holds it. The GameObject joins the
// stage's objects, which outlive scene loads.
using UnityEngine;

namespace FairyGUI
{
	public class GoWrapper : DisplayObject
	{
		public GoWrapper(GameObject go)
		{
			wrapTarget = go;
			go.AddComponent<DisplayObjectInfo>().displayObject = this;
			Object.DontDestroyOnLoad(go);
		}

		public GameObject wrapTarget { get; private set; }

		// Destroys the wrapped GameObject too.
		public void Dispose()
		{
			isDisposed = true;
			if (wrapTarget != null)
			{
				Object.Destroy(wrapTarget);
				wrapTarget = null;
			}
		}
	}
}
