using System;
using System.Collections;
using UnityEngine;
using FairyGUI;

public class ShareScreenshotsTextHelper
{
    public ShareScreenshotsTextHelper()
    {

    }

    static public void Screenshots(GObject dObject, Action<Texture2D> callback)
    {
        ShareScreenshotsBehaviour item = GetOrCreateItem();
        if (item == null)
        {
            return;
        }
        item.screenshots(dObject, callback);
    }

    static private ShareScreenshotsBehaviour GetOrCreateItem()
    {
        GameObject gameObject = Global.Instance.gameObject;
        if (gameObject == null)
        {
            return null;
        }
        // Adds a fresh component per call; it removes itself when done.
        ShareScreenshotsBehaviour item = gameObject.AddComponent<ShareScreenshotsBehaviour>();
        return item;
    }
}

public class ShareScreenshotsBehaviour : MonoBehaviour
{
    private GObject _Object;
	private Action<Texture2D> _callback;

    public void screenshots(GObject dObject, Action<Texture2D> callback)
    {
        _Object = dObject;  
		_callback = callback;
        StartCoroutine("startScreenshots");
    }

    IEnumerator startScreenshots()
    {
        if (_Object != null && _Object.displayObject != null && !_Object.isDisposed)
        {
            DisplayObject dObject = _Object.displayObject;

			// Painting mode renders the object into a texture ready after one frame; the same flag
			// is passed when leaving.
			dObject.EnterPaintingMode(1025, null);
			yield return null;

            RenderTexture tex = (RenderTexture)dObject.paintingGraphics.texture.nativeTexture;
            int width = tex.width;
            int height = tex.height;

            Texture2D screenShot = new Texture2D(width, height, TextureFormat.ARGB32, false);
            RenderTexture.active = tex;

            screenShot.ReadPixels(new Rect(0, 0, width, height), 0, 0);
            screenShot.Apply();
            screenShot.ReadPixels(new Rect(0, 0, dObject.width, dObject.height), 0, 0);

			// The callback takes ownership of the texture; with no callback it is destroyed here.
			if (_callback != null)
			{
				_callback(screenShot);
			}
			else
			{
				UnityEngine.Object.Destroy(screenShot);
				screenShot = null;
			}

			dObject.LeavePaintingMode(1025);
		}

        StopCoroutine("startScreenshots");
        // Removes this component after one capture, whether or not the object was still valid.
        UnityEngine.Object.Destroy(this);
    }

    void OnDestroy()
    {
        Debug.Log("ShareScreenshotsBehaviour 释放了");
    }
}
