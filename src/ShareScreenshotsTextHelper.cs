/*
 * Captures a FairyGUI object into a Texture2D. The static helper adds a ShareScreenshotsBehaviour
 * to the global game object. Its coroutine puts the target's display object into painting mode and
 * waits a frame so it renders into a render texture. It then copies those pixels into a new
 * texture for the callback, leaves painting mode and removes itself.
 */
using System;
using System.Collections;
using UnityEngine;
using FairyGUI;

public class ShareScreenshotsTextHelper
{
    public ShareScreenshotsTextHelper()
    {

    }

    static public void Screenshots(GObject target, Action<Texture2D> callback)
    {
        ShareScreenshotsBehaviour item = AddScreenshotBehaviour();
        // Without the global game object nothing is captured and the callback is never called.
        if (item == null)
        {
            return;
        }
        item.screenshots(target, callback);
    }

    static private ShareScreenshotsBehaviour AddScreenshotBehaviour()
    {
        GameObject gameObject = Global.Instance.gameObject;
        if (gameObject == null)
        {
            return null;
        }
        return gameObject.AddComponent<ShareScreenshotsBehaviour>();
    }
}

public class ShareScreenshotsBehaviour : MonoBehaviour
{
    private GObject _target;
	private Action<Texture2D> _callback;

    public void screenshots(GObject target, Action<Texture2D> callback)
    {
        _target = target;  
		_callback = callback;
        StartCoroutine("startScreenshots");
    }

    IEnumerator startScreenshots()
    {
        // A missing or disposed target skips the capture and never calls back, but the component
        // is still removed.
        if (_target != null && _target.displayObject != null && !_target.isDisposed)
        {
            DisplayObject dObject = _target.displayObject;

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
        UnityEngine.Object.Destroy(this);
    }

    void OnDestroy()
    {
        Debug.Log("ShareScreenshotsBehaviour 释放了");
    }
}
