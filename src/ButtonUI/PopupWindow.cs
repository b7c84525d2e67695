/*
 * Base for modal popups built on a FairyGUI Window. OnInit builds the content pane from
 * PackageName and ResourceName, sizes it for the iPhone X safe area and casts it to T. FairyGUI
 * then calls DoShowAnimation, which plays a sound and a scale-and-fade tween chosen by
 * windowAniType, and OnShown wires the close buttons and lets the back key act. Closing runs
 * CloseBtnEvent, ClosePopupWindow, Hide, DoHideAnimation and CloseAndDispose in that order, and
 * removal from the stage runs OnRemovedFromStageEvent, which fires a one-shot callback and tells
 * PopupManager to continue its popup sequence. ButtonUIBinder registers CloseButton as a package
 * item extension.
 */
using FairyGUI;
using DG.Tweening;
using GameLib.NotificationCenter;
using CommonUI;
using UnityEngine;



/// <summary>
/// 子类注意OnInit()和Dispose()实现，泛型T一定要同名。
/// </summary>
public class PopupWindow<T> : FairyGUI.Window,IPopupWindow where T : FairyGUI.GComponent
{
	/// <summary>
	/// Selects the show and hide tween pair; values other than Normal, Small and Middle take the
	/// full-screen variants.
	/// </summary>
	protected WindowAniType windowAniType;
	protected T _mainNode;
	public EducationUI.EducationNode educationNode;
	public EducationData educationData;
	public T mainNode{
		get{
			return _mainNode;
		}
	}
	public GComponent MainNode
    {
        get
        {
			return _mainNode;
        }
    }

    public bool HasBackgroundAlphaChannel { get; set; }
	public string PackageName { get; set; }
	public string ResourceName { get; set; }
	/// <summary>
	/// Alpha applied to the shared modal layer in OnInit, faded up to in MiddleShowAnimation, and
	/// read from the window below when another one closes.
	/// </summary>
	private float _backgroundAlpha = 0.3f;//default
	public float BackgroundAlpha
	{
		get
        {
			return _backgroundAlpha;
        }
		set
        {
			_backgroundAlpha = value;
        }
	}

	//Value which conclude if window can app automatic quit while press back key.
	public bool CanAppQuit { get; set; }
	/// <summary>
	/// Set true in OnInit and false in OnShown, so CanQuit refuses while the window is still
	/// opening.
	/// </summary>
	public bool ProhibitAppQuit { get; set; }

    public bool OnShowWindow { get; set; }

    //在查看弹窗时，内部是否显示顶部资源栏，默认false是不显示。
    //查看弹窗时优先使用此参数。
    public bool CanShowTopResource { get; set; }

    /// <summary>
    /// Length in seconds of the show tween last started; for the Small, Normal and Full variants it
    /// is read from the built sequence, about 0.29 s.
    /// </summary>
    public float DoShowAnimationTime;

    //Value which conclude pop up window will need close pop up sequence window.
    public bool CheckPopup = true;

	//不需要对齐iPhoneX关掉这个开关，比如全屏提示弹窗
	public bool NeedCheckIPhoneX = true;

	//引导相关的参数
	public bool ClosePopupTriggerGuide = true;
	public bool OnShowPopupTriggerGuide = true;
	public bool HadPopupAni = true;

	// 弹窗音效
	protected string PopupWindowSFX;

	/// <summary>
	/// One-shot callback for the next removal from the stage; addRemovedFromStageEvent replaces
	/// rather than adds, and CheckDoRemovedFromStageEvent clears it after running it.
	/// </summary>
	public event OnRemovedFromStageEvent _removedFromStageEvent;

	public PopupWindow()
	{
		// The education node may not exist yet; in that case educationData stays null as well.
		educationNode = EducationUI.EducationNode.Instance;
		educationData = educationNode == null ? null : educationNode.mainData;
	}

	/// <summary>
	/// If do show animation should delegated showSound animation
	/// </summary>
	/// <param name="callback"></param>
	protected virtual void ShowAnimation(TweenCallback callback)
    {
		// The sound plays only on this path; when HadPopupAni is false, DoShowAnimation skips
		// ShowAnimation and the window opens silently.
		SoundManager.playSFX(PopupWindowSFX, 1f);
		if(windowAniType == WindowAniType.Normal)
        {
			NormalShowAnimation(callback);
        }else if(windowAniType == WindowAniType.Small)
        {
			SmallShowAnimation(callback);
        }else if(windowAniType == WindowAniType.Middle)
		{
			MiddleShowAnimation(callback);
		}else
        {
			// Any other windowAniType falls back to the full-screen animation.
			FullShowAnimation(callback);
		}
    }

	public void CheckDoRemovedFromStageEvent()
	{
		if (_removedFromStageEvent != null)
		{
			_removedFromStageEvent();
			// Cleared after the call, so one registration fires at most once even if the window
			// leaves the stage again.
			_removedFromStageEvent = null;
		}
	}

	public virtual void CloseWindowDoEvent(OnRemovedFromStageEvent removedFromStageEvent = null)
	{
		// Registered before closing so it is in place when the hide finishes and the window leaves
		// the stage; a null argument clears any earlier callback.
		addRemovedFromStageEvent(removedFromStageEvent);
		CloseBtnEvent();
	}

	public virtual void addRemovedFromStageEvent(OnRemovedFromStageEvent removedFromStageEvent = null)
	{
		this._removedFromStageEvent = removedFromStageEvent;
	}

	/// <summary>
	/// Animations with a small window
	/// </summary>
	/// <param name="callback"></param>
	protected virtual void SmallShowAnimation(TweenCallback callback)
    {
		SetPivot(0.5f, 0.5f);
		SetScale(0.6f, 0.6f);
		alpha = 0f;
		// The window starts at 0.6 scale and fully transparent. It grows to 1.05 while fading in
		// over 0.5/3 ≈ 0.167 s, then settles to 1 over 0.125 s, about 0.29 s in all.
		var tween1 = this.DoTweenScale(new Vector2(1.05f, 1.05f), 0.5f / 3, true);
		var tween2 = this.DoTweenFade(1.0f, 0.5f / 3, true);
		var tween3 = this.DoTweenScale(new Vector2(1f, 1f), 0.25f / 2, true);
		var animation = FairyGUIAction.CreateSequence(this)
			.Append(tween1)
			.Join(tween2)
			.Append(tween3)
			.OnComplete(callback)
			.OnUpdate(()=>{
				// Marks FairyGUI batching dirty on every frame while the window's scale and alpha
				// change.
				InvalidateBatchingState();
			});
		// Read from the built sequence, so it follows any change to the tween lengths above.
		DoShowAnimationTime = animation.Duration();
	}

	/// <summary>
	/// Animations with a Normal window
	/// </summary>
	/// <param name="callback"></param>
	protected virtual void NormalShowAnimation(TweenCallback callback)
	{
		SetPivot(0.5f, 0.5f);
		SetScale(0.6f, 0.6f);
		alpha = 0f;
		// Same tweens and timing as the small variant.
		var tween1 = this.DoTweenScale(new Vector2(1.05f, 1.05f), 0.5f / 3, true);
		var tween2 = this.DoTweenFade(1.0f, 0.5f / 3, true);
		var tween3 = this.DoTweenScale(new Vector2(1f, 1f), 0.25f / 2, true);
		var animation = FairyGUIAction.CreateSequence(this)
			.Append(tween1)
			.Join(tween2)
			.Append(tween3)
			.OnComplete(callback)
			.OnUpdate(() => {
				InvalidateBatchingState();
			});
		DoShowAnimationTime = animation.Duration();
	}

	/// <summary>
	/// Animations with a middle window
	/// </summary>
	/// <param name="callback"></param>
	protected virtual void MiddleShowAnimation(TweenCallback callback)
	{
		SetPivot(0.5f, 0.5f);
		SetScale(0.35f, 0.35f);
		// The window starts 800 units below its final y, at 0.35 scale and transparent, with the
		// modal layer fully hidden.
		float startY = y;
		y += 800f;
		alpha = 0f;
		GRoot.inst.modalLayer.alpha = 0f;
		// These standalone tweens each wait 0.5/3 s. Over the next 0.5/3 s they fade the layer to
		// BackgroundAlpha, fade the window in, overshoot to 1.03 scale and rise to 140 above
		// startY, ending near 0.333 s.
		GRoot.inst.modalLayer.TweenFade(BackgroundAlpha, 0.5f / 3).SetDelay(0.5f / 3);
		TweenFade(1f, 0.5f / 3).SetDelay(0.5f / 3);
        TweenScale(new Vector2(1.03f, 1.03f), 0.5f / 3).SetDelay(0.5f / 3);
        TweenMoveY(startY - 140f, 0.5f / 3).SetDelay(0.5f / 3);
		// The sequence waits 0.5/3 + 0.2/3 ≈ 0.233 s, runs the hook, then waits 0.1 s to reach
		// 0.333 s just as the overshoot ends. It then settles to scale 1 and startY over 0.167 s,
		// ending at 0.5 s.
		var animation = FairyGUIAction.CreateSequence(this)
					.AppendInterval(0.5f / 3 * 1 + 0.1f / 3 * 2)
					.AppendCallback(MiddleShowAnimationHook)
					.AppendInterval(0.1f)
          .Append(this.DoTweenScale(new Vector2(1f, 1f), 0.5f / 3, true))
          .Join(this.DoTweenMoveY(startY, 0.5f / 3, true))
          .OnComplete(callback).OnUpdate(() => {
          InvalidateBatchingState();
		});
		// A fixed value that equals the sequence's total: 0.167 + 0.067 + 0.1 + 0.167 = 0.5 s.
		DoShowAnimationTime = 0.5f;
	}

	/// <summary>
	/// Hook function with middle UI delay display.
	/// </summary>
	protected virtual void MiddleShowAnimationHook()
    {

    }

	/// <summary>
	/// Animations with a Full Screen window
	/// </summary>
	/// <param name="callback"></param>
	protected virtual void FullShowAnimation(TweenCallback callback)
	{
		// Same tweens and timing as the small and normal variants.
		SetPivot(0.5f, 0.5f);
		SetScale(0.6f, 0.6f);
		alpha = 0f;
		var tween1 = this.DoTweenScale(new Vector2(1.05f, 1.05f), 0.5f / 3, true);
		var tween2 = this.DoTweenFade(1.0f, 0.5f / 3, true);
		var tween3 = this.DoTweenScale(new Vector2(1f, 1f), 0.25f / 2, true);
		var animation = FairyGUIAction.CreateSequence(this)
			.Append(tween1)
			.Join(tween2)
			.Append(tween3)
			.OnComplete(callback).OnUpdate(() => {
				InvalidateBatchingState();
			});
		DoShowAnimationTime = animation.Duration();
	}

	/// <summary>
	/// Animations with a small window
	/// </summary>
	protected virtual void SmallDoHideAnimation()
	{
		// Shrinks back to 0.6 and fades out over the same 0.125 s, then CloseAndDispose removes
		// and disposes the window.
		var animation = FairyGUIAction.CreateSequence(this)
				.Append(this.DoTweenScale(new Vector2(0.6f, 0.6f), 0.25f / 2, true))
				.Join(this.DoTweenFade(0.0f, 0.25f / 2, true))
				.AppendCallback(CloseAndDispose).OnUpdate(() => {
					InvalidateBatchingState();
				});
	}

	/// <summary>
	/// Animations with a Normal window
	/// </summary>
	protected virtual void NormalDoHideAnimation()
	{
		var animation = FairyGUIAction.CreateSequence(this)
				.Append(this.DoTweenScale(new Vector2(0.6f, 0.6f), 0.25f / 2, true))
				.Join(this.DoTweenFade(0.0f, 0.25f / 2, true))
				.AppendCallback(CloseAndDispose).OnUpdate(() => {
					InvalidateBatchingState();
				});
	}

	/// <summary>
	/// Animations with a middle window
	/// </summary>
	protected virtual void MiddleDoHideAnimation()
	{
		float startY = y;
		// The window first lifts 140 units with a slight 1.05 overshoot over 0.167 s, and the
		// sequence waits that long before starting the fades.
		TweenScale(new Vector2(1.05f, 1.05f), 0.5f / 3);
		TweenMoveY(startY - 140f, 0.5f / 3);

		// After the lift, the window drops to 800 below where it began while shrinking to 0.35
		// over 0.167 s, then is disposed, about 0.333 s in all.
		var animation = FairyGUIAction.CreateSequence(this)
					.AppendInterval(0.5f / 3)
					.AppendCallback(() => {
						// The modal layer fades with the window to the alpha of the window left
						// beneath it, or out when none is left, so the dimming does not vanish abruptly.
						IPopupWindow below = PopupManager.Instance.GetSecondWindow();
						GRoot.inst.modalLayer.TweenFade(below != null ? below.BackgroundAlpha : 0f, 0.5f / 3);
						TweenFade(0f, 0.5f / 3);
					})
						.Append(this.DoTweenScale(new Vector2(0.35f, 0.35f), 0.5f / 3, true))
						.Join(this.DoTweenMoveY(startY + 800f, 0.5f / 3, true))
						.OnComplete(CloseAndDispose).OnUpdate(() => {
							InvalidateBatchingState();
						});
	}

	/// <summary>
	/// Animations with a Full Screen window
	/// </summary>
	protected virtual void FullDoHideAnimation()
	{
		// Same 0.125 s shrink-and-fade as the small and normal variants.
		var animation = FairyGUIAction.CreateSequence(this)
				.Append(this.DoTweenScale(new Vector2(0.6f, 0.6f), 0.25f / 2, true))
				.Join(this.DoTweenFade(0.0f, 0.25f / 2, true))
				.AppendCallback(CloseAndDispose).OnUpdate(() => {
					InvalidateBatchingState();
				});
	}


	/// <summary>
	/// 关闭窗口的方法和清理数据的执行
	/// </summary>
	public virtual void CloseBtnEvent()
	{
		// Each name is looked up on the content pane first, and under adapterNode only when it is
		// not found there.
		string[] closeButtonNames = new string[]
		{
			"closeButton",
			"fullScreenCloseButton"
		};
		foreach(string buttonName in closeButtonNames)
        {
			GObject closeButton = contentPane.GetChild(buttonName);
			if (closeButton != null) {
				// Removing the handler stops repeated taps during the hide tween from closing the
				// window again; OnShown adds it back.
				closeButton.onClick.Remove(CloseBtnEvent);
			} else {
				GComponent adapterNode = contentPane.GetChild("adapterNode") as GComponent;
				if (adapterNode != null) {
					closeButton = adapterNode.GetChild(buttonName);
					if (closeButton != null) {
						closeButton.onClick.Remove(CloseBtnEvent);
					}
				}
			}
		}
		// The current CheckPopup is passed on, so a subclass can set it false beforehand to keep
		// the popup sequence from advancing.
		ClosePopupWindow(CheckPopup);
	}

	public virtual void OnRemovedFromStageEvent()
    {
		// The one-shot callback runs before the notifications are posted and before the popup
		// sequence advances.
		CheckDoRemovedFromStageEvent();

		//Hide pop up windows will hide pop up sequence if check pop up.
		NotificationCenter.Default.Post("PopupWindowWillHideNotification", null, ResourceName, false);
		// This is the value stored by ClosePopupWindow, so a close with checkPopup false leaves
		// PopupManager's sequence alone.
		if (CheckPopup)
		{
			PopupManager.Instance.TriggerAniOption();
			PopupManager.Instance.CheckPopupOption(false);
			//Show pupup window from pop up sequence.
			PopupManager.Instance.TriggerPopupOption(true);
		}
		if(ClosePopupTriggerGuide)
        {
			NotificationCenter.Default.Post("PopupWindowOnHideNotification", null, ResourceName, false);
		}
	}

	protected virtual void ClosePopupWindow(bool checkPopup = true)
	{
		// A plain close hides just this window, not the whole stack.
		ClosePopupWindow(false, checkPopup);
	}

	protected virtual void ClosePopupWindow(bool cleanStack,bool checkPopup = true)
    {
        PopupManager.Instance.CheckWindowOcclusionCulling(this);
        // Stored before Hide so that OnRemovedFromStageEvent, which runs when the hide ends, reads
        // this close's choice.
        CheckPopup = checkPopup;

        CanShowTopResource = false;
        reloadTopResource();

        if(cleanStack)
        {
			PopupManager.Instance.HideAllWindow(null);
        }else
        {
			this.Hide();
        }

		// The modal layer jumps straight to the alpha of the window PopupManager returns as
		// second, and that window refreshes its top bar; with no such window, the alpha is left as
		// it is.
		var popup = PopupManager.Instance.GetSecondWindow();
        if(popup != null)
        {
			GRoot.inst.modalLayer.alpha = popup.BackgroundAlpha;
			popup.reloadTopResource();
		}
    }

    public override void Dispose()
    {
		educationNode = null;
		educationData = null;
		// The handler added in OnInit is detached before the base dispose runs.
		base.onRemovedFromStage.Remove(OnRemovedFromStageEvent);
		base.Dispose();
    }

	public bool CanQuit()
    {
		// Returns false while ProhibitAppQuit is set (from OnInit until OnShown); otherwise
		// returns CanAppQuit, which subclasses lower at times, such as during name editing.
		if (this.ProhibitAppQuit)
        {
			return false;
        }
        return this.CanAppQuit;
    }


	protected override void OnInit()
	{
		base.OnInit();
		// The modal layer is shared by all windows, so each init overwrites it with this window's
		// alpha.
		GRoot.inst.modalLayer.alpha = this.BackgroundAlpha;//default
		this.CanAppQuit = true;
		this.ProhibitAppQuit = true;

		this.modal = true;
		this.onRemovedFromStage.Add(this.OnRemovedFromStageEvent);
		//init contentPane or content node
		this.HasBackgroundAlphaChannel = true;
		// PackageName and ResourceName must be set before init, as the subclasses do in their
		// constructors.
		this.contentPane = UIPackage.CreateObject(PackageName, ResourceName).asCom;
		OnShowWindow = false;
		// With adapterNode present, the pane fills the screen and only adapterNode shrinks, to
		// height H−top−bottom placed at y = top. Without it, the pane itself shrinks to that
		// height and the whole window moves down by the top inset.
		if (Global.Instance.isIPhoneX && NeedCheckIPhoneX)
		{
			GObject adapterNode = this.contentPane.GetChild("adapterNode");
			if (adapterNode != null)
			{
				this.contentPane.size = Global.Instance.GRootWH;
				adapterNode.SetSize(Global.Instance.GRootWH.x, Global.Instance.GRootWH.y - ScreenParams.IphoneXTopHeight - ScreenParams.IphoneXBottomHeight);
				adapterNode.xy = new Vector2(0, ScreenParams.IphoneXTopHeight);
			}
			else
			{
				this.contentPane.SetSize(Global.Instance.GRootWH.x, Global.Instance.GRootWH.y - ScreenParams.IphoneXTopHeight - ScreenParams.IphoneXBottomHeight);
				this.xy = new Vector2(0, ScreenParams.IphoneXTopHeight);
			}
		}
		else
		{
			this.contentPane.size = Global.Instance.GRootWH;
		}
		// Casting with as T gives null when the created component is not a T.
		_mainNode = this.contentPane as T;
	}

	//show and close animation should delegate overriding
	/// <summary>
	/// Delegate FairyGUI'DoShowAnimation according to script layer.
	/// </summary>
    protected override void DoShowAnimation()
    {
		// Without the popup tween, OnShown runs at once, so the close buttons and back-key quit
		// work immediately.
		if(HadPopupAni)
        {
			this.ShowAnimation(OnShown);
		}else
        {
			OnShown();
        }
	}

	/// <summary>
	/// Delegate FairyGUI'DoHideAnimation according to script layer.
	/// </summary>
    protected override void DoHideAnimation()
	{
		// Uses the same windowAniType as the show tween; each variant here ends in
		// CloseAndDispose, so the hidden window is disposed.
		if (windowAniType == WindowAniType.Normal)
		{
			NormalDoHideAnimation();
		}
		else if (windowAniType == WindowAniType.Small)
		{
			SmallDoHideAnimation();
		}else if (windowAniType == WindowAniType.Middle)
		{
			MiddleDoHideAnimation();
		}
		else
		{
			FullDoHideAnimation();
		}
	}

	protected override void OnShown()
    {
		string[] closeButtonNames = new string[]
		{
			"closeButton",
			"fullScreenCloseButton"
		};
		foreach (string buttonName in closeButtonNames)
		{
			// Close buttons are wired only after the show tween completes, so taps during it do
			// nothing; the lookup is the same as in CloseBtnEvent.
			GObject closeButton = contentPane.GetChild(buttonName);
			if (closeButton != null) {
				closeButton.onClick.Add(CloseBtnEvent);
			} else {
				GComponent adapterNode = contentPane.GetChild("adapterNode") as GComponent;
				if (adapterNode != null) {
					closeButton = adapterNode.GetChild(buttonName);
					if (closeButton != null) {
						closeButton.onClick.Add(CloseBtnEvent);
					}
				}
			}
		}
		PopupManager.Instance.CheckWindowOcclusionCulling(null);
		this.InvalidateBatchingState();

		//windows have been shown.
		if (OnShowPopupTriggerGuide)
		{
			NotificationCenter.Default.Post("PopupWindowOnShowNotification", null, ResourceName, false);
		}
		// From here on the back key may close the window, subject to CanAppQuit.
		ProhibitAppQuit = false;
		OnShowWindow = true;
		reloadTopResource();
	}

    protected override void OnHide()
    {
    }

	protected virtual void CloseAndDispose()
    {
        // Skips any hide tween and disposes the window; the hide variants call it when their
        // tweens finish.
        this.root.HideWindowImmediately(this, true);
	}

	//foundations methods
	public void reloadTopResource()
    {
    }


}

namespace ButtonUI
{
    public class ButtonUIBinder
    {
        public static void BindAll()
        {
            // Registration has to come before the package creates that item, so the created
            // objects are CloseButton instances.
            UIObjectFactory.SetPackageItemExtension("ui://1urp4ybglb8ha66", typeof(CloseButton));
        }
    }
}
