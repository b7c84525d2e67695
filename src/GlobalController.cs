/*
 * Unity component that Global adds to its hidden persistent GameObject. It forwards lifecycle,
 * pause and focus callbacks to Global.Instance, and it runs coroutines for scene loads and asset
 * unloading on Global's behalf. Its string-argument handlers send ad events to both ad managers
 * and URL schemes to the popup queue.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System;
using GameHTTP;

public class GlobalController : MonoBehaviour
{

	private void Awake ()
	{
        Common.PropertyTestLog("Profile GlobalController Awake ");
        // This runs inside Global's constructor, because AddComponent fires Awake at once.
        // Global.Instance already returns that partly built object, since the constructor set
        // _instance first.
        Global.Instance.Awake();
    }

    // Use this for initialization
    private void Start ()
	{
        Common.PropertyTestLog("Profile GlobalController Start ");
        Global.Instance.Start();
    }
	
	// Update is called once per frame
	private void Update ()
	{
		Global.Instance.Update();
	}

	private void OnDestroy ()
	{
		StopAllCoroutines ();
		// Coroutines stop first, so a pending scene load or unload callback does not resume after
		// Global unregisters its NetworkLoading listener.
		Global.Instance.OnDestroy ();
	}

	/// <summary>
	/// Set only in OnApplicationQuit and never cleared here.
	/// </summary>
	public static bool beingQuit = false;

	/// <summary>
	/// Raises the application quit event.
	/// 停止了应用程序或按下停止按钮之前发送到所有游戏对象
	/// </summary>
	private void OnApplicationQuit ()
	{
		beingQuit = true;
		Debug.Log ("OnApplicationQuit");
	}


#region GlobalEvent
		
	/// <summary>
	/// 游戏退到后台会走此方法 切换应用程序等
	/// </summary>
	/// <param name="pause"></param>
	protected void OnApplicationPause (bool pauseStatus)
	{
        Global.Instance.OnApplicationPause(pauseStatus);
    }

	/// <summary>
	/// Raises the application focus event.
	/// 应用程序窗口被激活或失去焦点时调用此函数 暂停声音
	/// </summary>
	/// <param name="focus">If set to <c>true</c> focus.</param>
	protected void OnApplicationFocus (bool focusStatus)
	{
        Global.Instance.OnApplicationFocus(focusStatus);
    }

    private void onAppLovinEventReceived(string ev)
    {
        SingletonData<RewardAdsManager>.Instance.onAppLovinEventReceived(ev);
        SingletonData<IntersAdsManager>.Instance.onAppLovinEventReceived(ev);
    }

    private void OnURLScheme(string param)
    {
        Debug.Log("OnURLScheme param: " + param);
        SingletonData<PopupManager>.Instance.AddURLScheme(param);
        // Re-running the popup queue right after adding the scheme lets the queue pick it up.
        SingletonData<PopupManager>.Instance.TriggerPopupOption(true);

    }

	private void DidBecomeActive(string param)
	{
		Common.Log("游戏回复");

      	GameSDK.ChannelManager.Instance.InitOrActiviteAccountSDK();
	}
	#endregion
		

    private void OnLowMemory()
    {
        Debug.Log("OnLowMemory");
        Resources.UnloadUnusedAssets();
    }

	/// <summary>
	/// 游戏场景跳转、
	/// </summary>
	/// <param name="sceneIndex">Scene index.</param>
	public void LoadNewScene (SceneName sceneIndex)
	{
		StartCoroutine (LoadNewSceneAsync (sceneIndex));
	}

	private IEnumerator LoadNewSceneAsync (SceneName sceneIndex)
	{
		//确保主动画播放完毕
		yield return new WaitForSeconds(0.1f);
		Debug.Log ("Loading sceneIndex:" + sceneIndex);
		// The enum value is cast straight to a build index, so SceneName values must match the
		// scene order in the build settings.
		AsyncOperation async = SceneManager.LoadSceneAsync((int) sceneIndex);
		while (!async.isDone) {
			yield return null;
		}
	}
		
	// 释放资源
	public void UnloadUnusedAssets (Action callback)
	{
        DateTimeFormatter.Clear();
        UniqueString.Clear();
		WebSocketRequest.Clear();
		WebSocketMessage.Clear();
		GameLib.NotificationCenter.NotificationMessage.Clear();
		// Static caches are cleared before the unload starts, so assets they held can count as
		// unused.
		StartCoroutine (UnloadUnusedAssetsAsync (callback));
	}

	private IEnumerator UnloadUnusedAssetsAsync (Action callback)
	{
		Debug.Log ("Resources.UnloadUnusedAssets");
		AsyncOperation async = Resources.UnloadUnusedAssets ();
		while (!async.isDone) {
			yield return null;
		}
		// Invoked without a null check, and only after the unload has finished.
		callback ();
	}
}
