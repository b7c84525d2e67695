/*
 * A full-screen modal loading window that stays up while a scene loads. OnInit builds the content
 * pane, fits it around iPhone X insets, subscribes to scene events and listens for a close
 * notification. That notification closes the window only after a scene load has been seen and that
 * scene matches _sceneName. Dispose undoes every subscription and releases the UI packages.
 * Removal from the stage calls PopupManager.TriggerPopupOption(true).
 */
using RewindLib;
using FairyGUI;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using LoadingUI;
using CommonUI;
using GameLib.NotificationCenter;
using GameLib;

public class LoadingWindow : Window
{
    private LoadingNode _mainNode;
    public const string LoadingCloseWindowNotification = "LoadingCloseWindowNotification";
    /// <summary>
    /// These hide the base members with new, so code that reaches the window through a base
    /// reference sees the base values.
    /// </summary>
    public new string PackageName { get; set; }
    public new string ResourceName { get; set; }

    SceneName _sceneName;
    BaseUISource _uiSource;

    bool _canClose;
    string _loadedSceneName;
    bool _isIPhoneX;

    public LoadingWindow() : base()
	{
        this._sceneName = SceneName.EducationScene;
        // Synced source: both packages are registered during Load, with no waiting.
        this._uiSource = new BaseUISource(true, "LoadingUI", "CommonUI");
        this.AddUISource(this._uiSource);
        PackageName = "LoadingUI";
        ResourceName = "LoadingNode";
    }

    public override void Dispose()
    {
        SceneManager.sceneLoaded -= OnSceneLoaded;
        SceneManager.sceneUnloaded -= OnSceneUnloaded;
        SceneManager.activeSceneChanged -= OnActiveSceneChanged;
        this._uiSource.RemovePackage();
        this.onRemovedFromStage.Remove(this.OnRemovedFromStageEvent);
        NotificationCenter.Default.RemoveRegister(LoadingCloseWindowNotification, this);
        base.Dispose();
    }

    override protected void OnInit()
    {
        base.OnInit();
        this.onRemovedFromStage.Add(this.OnRemovedFromStageEvent);
        GRoot.inst.modalLayer.alpha = 0.3f;
        this.modal = true;
        this.contentPane = UIPackage.CreateObject(PackageName, ResourceName).asCom;
        _isIPhoneX = Common.CheckIsIPhone10();
        if (_isIPhoneX)
        {
            // The height shrinks by the top and bottom insets, and the window moves down by the
            // top inset, keeping the pane between them.
            this.contentPane.SetSize(GRoot.inst.size.x, GRoot.inst.size.y - ScreenParams.IphoneXTopHeight - ScreenParams.IphoneXBottomHeight);
            this.xy = new Vector2(0, ScreenParams.IphoneXTopHeight);
        }
        else
        {
            this.contentPane.size = GRoot.inst.size;
        }
        _mainNode = this.contentPane as LoadingNode;

        SceneManager.sceneLoaded += OnSceneLoaded;
        SceneManager.sceneUnloaded += OnSceneUnloaded;
        SceneManager.activeSceneChanged += OnActiveSceneChanged;
        this._canClose = false;

        NotificationCenter.Default.Register(LoadingCloseWindowNotification, this, (NotificationMessage message) => {
            // _sceneName is always EducationScene here, so the window closes only after
            // EducationScene has loaded. Notifications that arrive earlier are ignored, not
            // queued.
            if (this._canClose && this._loadedSceneName != null && this._loadedSceneName == ObjectConvert.toString(this._sceneName))
            {
                this.ClosePopupWindow();
            }
        });
	}

    public void OnRemovedFromStageEvent()
    {
        SingletonData<PopupManager>.Instance.TriggerPopupOption(true);
    }

    private void ClosePopupWindow()
    {
        this.CloseAndDispose();
    }

    void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        // The build index is cast straight to SceneName, so the enum values must follow build
        // order.
        SceneName sceneName = (SceneName)scene.buildIndex;
        Debug.LogFormat("SceneLoaded buildIndex {0} mode {1}", sceneName, mode);
        this._canClose = true;
        this._loadedSceneName = ObjectConvert.toString(sceneName);
    }

	void OnSceneUnloaded(Scene scene)
	{
        Debug.LogFormat("SceneUnloaded {0}", ((SceneName)scene.buildIndex).ToString());
	}

	void OnActiveSceneChanged(Scene previousScene, Scene scene)
	{
		SceneName sceneName = (SceneName)scene.buildIndex;
		Debug.LogFormat("ActiveSceneChanged from {0} to {1}", ((SceneName)previousScene.buildIndex).ToString(), sceneName);
	}

    protected override void DoShowAnimation()
    {
        // There is no show animation; the window is marked as shown at once.
        this.OnShown();
    }

    protected override void DoHideAnimation()
    {
        CloseLoadingWindow();
    }

    private void CloseLoadingWindow()
    {
        Debug.Log("CloseLoadingWindow");
        this.CloseAndDispose();
        SingletonData<PopupManager>.Instance.CloseLoadingWindow();
    }

    private void CloseAndDispose()
    {
        // The second argument disposes the window after hiding it, which runs Dispose and its
        // unsubscriptions.
        this.root.HideWindowImmediately(this, true);
    }
}
