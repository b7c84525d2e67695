using System.Collections.Generic;
using FairyGUI;

/// <summary>
/// Shows the pop-up windows. The shown windows are the IPopupWindows on the stage, bottom to top.
/// A window asked for while the screen is held (a window still opening, or one shown from the
/// queue still up) waits in the queue; TriggerPopupOption(true) shows the next one once the
/// screen is free, one at a time.
/// </summary>
public class PopupManager : SingletonData<PopupManager>
{
	private Queue<IPopupWindow> _queue = new Queue<IPopupWindow>();

	/// <summary>
	/// True while a window shown from the queue is up; its removal clears it
	/// (CheckPopupOption(false)).
	/// </summary>
	private bool _queuedWindowShowing;

	/// <summary>
	/// The last URL scheme the app was opened with (GlobalController.OnURLScheme).
	/// </summary>
	public string URLScheme { get; private set; }

	public void ShowWindow(IPopupWindow window)
	{
		if (IsScreenHeld())
		{
			_queue.Enqueue(window);
			return;
		}
		((Window)window).Show();
	}

	/// <summary>
	/// Shows the next queued window when value is true and the screen is free.
	/// </summary>
	public void TriggerPopupOption(bool value)
	{
		if (!value || _queue.Count == 0 || IsScreenHeld())
		{
			return;
		}
		_queuedWindowShowing = true;
		((Window)_queue.Dequeue()).Show();
	}

	public void CheckPopupOption(bool value)
	{
		_queuedWindowShowing = value;
	}

	/// <summary>
	/// After a window has left: the modal layer takes the alpha of the window now on top (a
	/// hide animation may have faded it out).
	/// </summary>
	public void TriggerAniOption()
	{
		IPopupWindow top = GetTopWindow();
		if (top != null)
		{
			GRoot.inst.modalLayer.alpha = top.BackgroundAlpha;
		}
	}

	/// <summary>
	/// Hides the windows under the top-most opaque full-screen window and shows the others;
	/// leaving (a window about to close, or null) is skipped, so what it covered shows again.
	/// </summary>
	public void CheckWindowOcclusionCulling(IPopupWindow leaving)
	{
		List<IPopupWindow> windows = GetShownWindows();
		bool covered = false;
		for (int i = windows.Count - 1; i >= 0; i--)
		{
			IPopupWindow window = windows[i];
			if (window == leaving)
			{
				continue;
			}
			((GObject)window).visible = !covered;
			if (!window.HasBackgroundAlphaChannel)
			{
				covered = true;
			}
		}
	}

	public IPopupWindow GetTopWindow()
	{
		List<IPopupWindow> windows = GetShownWindows();
		return windows.Count > 0 ? windows[windows.Count - 1] : null;
	}

	public IPopupWindow GetSecondWindow()
	{
		List<IPopupWindow> windows = GetShownWindows();
		return windows.Count > 1 ? windows[windows.Count - 2] : null;
	}

	public IPopupWindow GetWindow(string resourceName)
	{
		foreach (IPopupWindow window in GetShownWindows())
		{
			if (window.ResourceName == resourceName)
			{
				return window;
			}
		}
		return null;
	}

	/// <summary>
	/// Closes every shown window but exceptWindow, each as from outside (an alert runs its cancel
	/// callback). Queued windows stay queued.
	/// </summary>
	public void HideAllWindow(IPopupWindow exceptWindow)
	{
		foreach (IPopupWindow window in GetShownWindows())
		{
			if (window != exceptWindow)
			{
				window.CloseWindowDoEvent(null);
			}
		}
	}

	/// <summary>
	/// Called by the loading window once it has left the stage: the windows it covered get their
	/// modal layer and visibility back.
	/// </summary>
	public void CloseLoadingWindow()
	{
		TriggerAniOption();
		CheckWindowOcclusionCulling(null);
	}

	public void ReloadLoadingScene()
	{
		ShowTransition(SceneName.LoadingScene);
	}

	/// <summary>
	/// Rebuilds the education scene as sceneName (an EduScene key).
	/// </summary>
	public void ReloadEducationScene(string sceneName)
	{
		SingletonData<SettingManager>.Instance.currentSceneName = sceneName;
		ShowTransition(SceneName.EducationScene);
	}

	public void AddURLScheme(string param)
	{
		URLScheme = param;
	}

	/// <summary>
	/// A transition covers everything at once, queue or not; only one runs at a time.
	/// </summary>
	private void ShowTransition(SceneName sceneName)
	{
		if (GetWindow("TransitionNode") != null)
		{
			return;
		}
		new TransitionWindow(sceneName, TransitionType.Scene).Show();
	}

	private bool IsScreenHeld()
	{
		if (_queuedWindowShowing)
		{
			return true;
		}
		foreach (IPopupWindow window in GetShownWindows())
		{
			if (!window.OnShowWindow)
			{
				return true;
			}
		}
		return false;
	}

	private List<IPopupWindow> GetShownWindows()
	{
		List<IPopupWindow> windows = new List<IPopupWindow>();
		foreach (GObject child in GRoot.inst.GetChildren())
		{
			IPopupWindow window = child as IPopupWindow;
			if (window != null)
			{
				windows.Add(window);
			}
		}
		return windows;
	}
}
