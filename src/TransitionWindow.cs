/*
 * A popup that covers a scene switch and closes itself when the switch is done. After the show
 * fade, OnShown hides the other windows and starts the switch. The Scene type loads OriginScene;
 * once that load is reported, unused assets are unloaded and the target scene is loaded, and that
 * later load enables closing. The Window type unloads assets, enables closing and checks for close
 * at once. In the Scene path, closing waits for TransitionCloseWindowNotification, and a
 * notification that arrives before closing is enabled is ignored.
 */
using CommonUI;
using DG.Tweening;
using FairyGUI;
using GameLib.NotificationCenter;
using TransitionUI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TransitionWindow : PopupWindow<TransitionNode>
{
    public const string TransitionCloseWindowNotification = "TransitionCloseWindowNotification";

    private int _type;
    private bool _canClose;
    private SceneName _sceneName = SceneName.LoadingScene;
    private BaseUISource _uiSource;

    public TransitionWindow(SceneName sceneName = SceneName.LoadingScene, int type = TransitionType.Scene) : base()
    {
        this._sceneName = sceneName;
        this._type = type;
        // Synced source, so the package is registered in Load without waiting.
        this._uiSource = new BaseUISource(true, "TransitionUI");
        Debug.Log("Profile TransitionWindow Construct " + Time.realtimeSinceStartup);
        this.AddUISource(this._uiSource);
        Debug.Log("Profile TransitionWindow AddUISource " + Time.realtimeSinceStartup);
        this.ClosePopupTriggerGuide = false;

        PackageName = "TransitionUI";
        ResourceName = "TransitionNode";
        NeedCheckIPhoneX = true;
    }

	public override void Dispose()
	{
		SceneManager.sceneLoaded -= OnSceneLoaded;
		SceneManager.sceneUnloaded -= OnSceneUnloaded;
		SceneManager.activeSceneChanged -= OnActiveSceneChanged;
		this._uiSource.RemovePackage();
        NotificationCenter.Default.RemoveRegister(TransitionCloseWindowNotification, this);
		base.Dispose();
	}

    protected override void OnInit()
    {
        Debug.Log("Profile TransitionWindow OnInit " + Time.realtimeSinceStartup);
        base.OnInit();
        // Both quit flags are cleared for the duration of the transition.
        this.ProhibitAppQuit = false;
        this.CanAppQuit = false;
        Debug.Log("Profile TransitionWindow base OnInit " + Time.realtimeSinceStartup);
        this.HasBackgroundAlphaChannel = false;
        this._canClose = false;
        SceneManager.sceneLoaded += OnSceneLoaded;
        SceneManager.sceneUnloaded += OnSceneUnloaded;
        SceneManager.activeSceneChanged += OnActiveSceneChanged;

        // In the Scene path this handler is the only route to closing, since OnSceneLoaded only
        // sets _canClose.
        NotificationCenter.Default.Register(TransitionCloseWindowNotification, this, (NotificationMessage message) => {
            this.checkCloseWindow();
        });
    }

    protected override void OnShown()
    {
        base.OnShown();
        if (this._sceneName == SceneName.LoadingScene)
        {
            this.loadTransition();
        }
        else
        {
            this.loadTransition();
        }
    }

    protected override void DoShowAnimation()
    {
        // Starts the background at 0.8 alpha and fades it to opaque over 0.1 seconds before
        // OnShown begins loading.
        this._mainNode.bg.alpha = 0.8f;
        Sequence action = FairyGUIAction.CreateSequence(this, true);
        Tween tween = this._mainNode.bg.DoTweenFade(1, 0.1f);
        action.Append(tween);
        action.AppendCallback(() => 
        {
            this.OnShown();
        });
    }

    protected override void DoHideAnimation()
    {
        this._mainNode.bg.alpha = 1;
        Sequence action = FairyGUIAction.CreateSequence(this, true);
        Tween tween = this._mainNode.bg.DoTweenFade(1, 0.1f);
        action.Append(tween);
        action.AppendCallback(() => 
        {
            // The window is closed only when the fade completes.
            this.CloseAndDispose();
        });    
    }
    
    private void closePopupWindow()
    {
        this.ClosePopupWindow(false, true);
    }
    
    void OnSceneUnloaded(Scene scene)
    {
        Debug.Log("Profile TransitionWindow OnSceneUnloaded " + Time.realtimeSinceStartup);
        Debug.LogFormat("SceneUnloaded {0}", ((SceneName)scene.buildIndex).ToString());
    }

    void OnActiveSceneChanged(Scene previousScene, Scene scene)
    {
        Debug.Log("Profile TransitionWindow OnActiveSceneChanged " + Time.realtimeSinceStartup);
        SceneName sceneName = (SceneName)scene.buildIndex;
        Debug.LogFormat("ActiveSceneChanged from {0} to {1}", ((SceneName)previousScene.buildIndex).ToString(), sceneName);
    }

    void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        Debug.Log("Profile TransitionWindow OnSceneLoaded " + Time.realtimeSinceStartup);
        SceneName sceneName = (SceneName)scene.buildIndex;
        Debug.LogFormat("SceneLoaded buildIndex {0} mode {1}", sceneName, mode);
        // OriginScene is the intermediate stop: its load triggers asset unloading and then the
        // target scene load. _canClose stays false until a scene other than OriginScene loads.
        if (sceneName == SceneName.OriginScene)
        {
            Global.Instance.UnloadUnusedAssets(delegate ()
            {
                Global.Instance.LoadNewScene(this._sceneName);
            });
        }
        else
        {
            // Any load of a scene other than OriginScene enables closing, whether or not it equals
            // _sceneName.
            this._canClose = true;
        }
    }

    /// <summary>
    /// Called from OnShown, so the switch begins only after the show fade has finished.
    /// </summary>
    void loadTransition()
    {
        SingletonData<PopupManager>.Instance.HideAllWindow(this);
        if (this._type == TransitionType.Scene)
        {
            Global.Instance.LoadNewScene(SceneName.OriginScene);
        }
        else
        {
            Global.Instance.UnloadUnusedAssets(delegate
            {
                this.loadNewSceneWindow();
            });
        }
    }

    void loadNewSceneWindow()
    {
        // In the Window path no scene load happens, so closing is enabled here and checked right
        // away instead of waiting for the notification.
        this._canClose = true;
        
        if (this._sceneName == SceneName.EducationScene)
        {
            SoundManager.playMusic("EducationBGM");
        }
        this.checkCloseWindow();
    }

    void checkCloseWindow()
    {
        // Does nothing until closing is enabled, and the check is not retried.
        if (this._canClose)
        {
            
            // Both branches wait 0.25 seconds and then call ClosePopupWindow(false, true).
            if (this._sceneName == SceneName.LoadingScene)
            {
                Sequence sequence = FairyGUIAction.CreateSequence(this, true);
                sequence.AppendInterval(0.25f);
                sequence.OnComplete(delegate ()
                {
                    this.closePopupWindow();
                });
            }
            else
            {
                Sequence sequence = FairyGUIAction.CreateSequence(this, true);
                sequence.AppendInterval(0.25f);
                sequence.OnComplete(this.closePopupWindow);
            }
        }
    }
}
