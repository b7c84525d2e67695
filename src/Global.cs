using FairyGUI;
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using GameLib.NotificationCenter;
using NetworkLoadingUI;
using TutorialUI;
using CommonUI;
using GameHTTP;
using CoinShopUI;
using UnityEngine.SceneManagement;
using GuideUI;
using GameSDK;

public delegate void OnApplicationPauseDelegate(bool bPause);
public delegate void OnApplicationFocusDelegate(bool bFocus);

/// <summary>
/// Process-wide manager, reached through Instance. It owns a hidden GameObject kept across scene
/// loads, and its GlobalController forwards Unity callbacks (Awake, Start, Update, pause, focus)
/// into this class.
/// </summary>
public class Global
{
	/// 引导动画 升级动画等
	public const int locusAnimationOrder = 100000;
	/// 网络等待
	public const int networkLoadingOrder = 100001;

	/// 维护队列
	public const int maintenanceOrder = 100002;

	/// <summary>
	/// Salt appended to a user id before hashing. Local and server avatar names both use it, so
	/// changing it orphans every cached file and breaks the server lookup.
	/// </summary>
	public const string AvatarJointKey = "0755TradeAndFight";

	public event OnApplicationPauseDelegate   OnPause;
	/// <summary>
	/// The on focus.点击游戏窗口外触发 切换应用程序触发
	/// </summary>
	public event OnApplicationFocusDelegate   OnFocus;

	// 头像缓存目录
	private string _avatarImagePath;
	/// <summary>
	/// 当前游戏的界面类型
	/// </summary>
	public GlobalSceneType sceneType = GlobalSceneType.SceneTypeNone;
	/// <summary>
	/// Time in realtimeSinceStartup seconds when focus was last gained. On focus loss it is
	/// subtracted from the current time to get the alive time reported.
	/// </summary>
	private float lastOpenTime = 0;

#region Global size

	public Vector2 ScreenWH;
	public Vector2 GRootWH;
	public float CurrentScale;
	// 这个值同时也是界面设计稿的宽高比
	public float DesignScale = ScreenParams.Width / ScreenParams.Height;
	public float FullScreenSaScale;
	public bool isIPhoneX;
	public bool isIpad;
	public Dictionary<string, float> ShopWindowFoodPosYDic = new Dictionary<string, float>();
#endregion

	/// <summary>
	/// The lock only guards creation. The constructor itself also assigns _instance.
	/// </summary>
	static object syncRoot = new object();
	private static Global _instance;
	public static Global Instance {
		get {
			lock (syncRoot) {
				if (_instance == null) {
					_instance = new Global ();
				}
			}
			return _instance;
		}
	}

	public GameObject gameObject;

	public Global ()
	{
		// Set before anything else, because the code below reads Instance. Without this, Instance
		// would construct a second Global recursively.
		_instance = this;

		gameObject = new GameObject ("Global");
		gameObject.hideFlags = HideFlags.HideInHierarchy;
		gameObject.SetActive (true);
		GameObject.DontDestroyOnLoad (gameObject);
		if (CommonConfig.canShowFPS){
			gameObject.AddComponent<FPSDisplay> ();
		}
		// AddComponent runs GlobalController.Awake at once, and that calls Awake here. So
		// ScreenWH, CurrentScale and isIpad are still unset while Awake runs.
		_controller = gameObject.AddComponent<GlobalController> ();

		//获取分辨率
		ScreenWH = new Vector2 (Screen.width, Screen.height);

		// Width over height. For example, 1080x1920 gives 0.5625.
		CurrentScale = Instance.ScreenWH.x / Instance.ScreenWH.y;

		// 判断是否是ipad
		this.isIpad = Instance.CurrentScale > Instance.DesignScale;

		// 判断是否是iphoneX
		this.isIPhoneX = Common.CheckIsIPhone10 ();

		Common.Log ("_instance.isIpad " + _instance.isIpad);
		Common.Log ("_instance.isIPhoneX " + _instance.isIPhoneX);

	}

	private GlobalController _controller;

	/// <summary>
	/// Seconds in the background after which a resume reloads the loading scene instead of just
	/// re-triggering popups.
	/// </summary>
	int _reloadTime = 3600;
	/// <summary>
	/// The on pause time.
	/// </summary>
	private int _onPauseTime = 0;

	private bool pauseStatus = false;

	private bool _quitflag = false;

	/// <summary>
	/// Raises the application pause destroy event.
	/// 暂停之后 销毁游戏重新进来
	/// </summary>
	/// <param name="pause">If set to <c>true</c> pause.</param>
	public void OnApplicationPause (bool pauseStatus)
	{
		if (OnPause != null) {
			OnPause (pauseStatus);
		}

		Debug.Log (string.Format ("OnApplicationPause:this.pauseStatus.{0},pauseStatus.{1}", this.pauseStatus, pauseStatus));

		if (pauseStatus) {

			Common.Log ("游戏暂停");

			// NTP server time, not the device clock, so changing the phone's time cannot skip or
			// force the reload.
			this._onPauseTime = NTPManger.Instance.time;

			SingletonData<RewardAdsManager>.Instance.onPause ();
			SingletonData<IntersAdsManager>.Instance.onPause ();
		} else {
			Common.Log ("游戏回复");

			SingletonData<RewardAdsManager>.Instance.onResume ();
			SingletonData<IntersAdsManager>.Instance.onResume ();

			// Only act on a real pause-to-resume transition. A resume with no earlier pause, such
			// as at startup, reloads nothing.
			if (this.pauseStatus) {

				int ntpUTC = NTPManger.Instance.time;
				int timeInterval = ntpUTC - this._onPauseTime;
				// For example, paused at 1000 and resumed at 4700: 3700 >= 3600, so the game
				// reloads. Resuming at 4599 only re-triggers popups.
				bool reload = (timeInterval >= this._reloadTime);
				this.ReloadGame (reload);
			}
			GameSDK.ChannelManager.Instance.InitOrActiviteAccountSDK ();
		}
		// Stored last, so the check above compares against the previous state.
		this.pauseStatus = pauseStatus;
	}

    /// <summary>
    /// 应用程序窗口被激活或失去焦点时调用此函数 暂停声音 触发失去焦点事件；
    /// 电脑 点击游戏窗口外或者按下alt键不点击鼠标的时候 失去焦点；
    /// 手机上 切应用程序之后 失去焦点 又切回来 获取焦点
    /// </summary>
    /// <param name="focus"></param>
    public void OnApplicationFocus(bool focusStatus)
    {
        Debug.Log(string.Format("OnApplicationFocus:focusStatus.{0}", focusStatus));

        if (OnFocus != null)
        {
            OnFocus(focusStatus);
        }

        if (!focusStatus)
        {
            // Prefs are flushed on focus loss because the app may be killed while in the
            // background.
            PlayerPrefsUtils.ForceSave();
            float totalTime = UnityEngine.Time.realtimeSinceStartup - this.lastOpenTime;
            // Zero or negative spans and a missing logged-in user are not reported.
            if (totalTime > 0 && DataHandler<UserBaseDataHandler>.Instance.GameBaseUserData != null)
            {
                ChannelManager.Instance.TrackingAliveTime(DataHandler<UserBaseDataHandler>.Instance.GameBaseUserData.userId, totalTime);
            }
        }
        else
        {
            this.lastOpenTime = UnityEngine.Time.realtimeSinceStartup;
            // Regaining focus resets the ad-playing flag.
            AdsUtils.PlayAds = false;
        }
    }

    /// <summary>
    /// A true argument reloads the loading scene. A false one only re-runs the popup queue.
    /// </summary>
    public void ReloadGame(bool reload)
    {
        if (reload)
        {
            SingletonData<PopupManager>.Instance.ReloadLoadingScene();
        }
        else
        {
            SingletonData<PopupManager>.Instance.TriggerPopupOption(true);
        }
    }

	public void Awake ()
	{
        Common.PropertyTestLog("Profile Global Awake ");
		// Read here, so any code that uses GRootWH must run after Awake.
		GRootWH = GRoot.inst.size;
		this.lastOpenTime = UnityEngine.Time.realtimeSinceStartup;

		Screen.orientation = ScreenOrientation.Portrait;

		this.CreateAvatarDirectory ();

#if UNITY_ANDROID && !UNITY_EDITOR
		CommonConfig.Device = "ANDROID";

		// Calls into Android Java, so this and the Device value above are built only for an Android
		// device.
		using (AndroidJavaClass locale = new AndroidJavaClass("java.util.Locale")) {
			using (var localeObj = locale.CallStatic<AndroidJavaObject> ("getDefault")) {
				string country = localeObj.Call<string>("getISO3Country");
				if (!String.IsNullOrEmpty(country)) {
					// Set only when the ISO3 country is non-empty. Otherwise the existing region
					// value is kept.
					CommonConfig.MobileRegionJson = JsonParse.SerializeObject(new List<string>() { country });
				}
				Debug.Log ("默认语言代码: " + localeObj.Call<string> ("getLanguage"));
				Debug.Log ("默认地区代码: " + localeObj.Call<string> ("getCountry"));
				Debug.Log ("---------------------------------------");
				Debug.Log ("默认语言描述: " + localeObj.Call<string> ("getDisplayLanguage"));
				Debug.Log ("默认地区描述: " + localeObj.Call<string> ("getDisplayCountry"));
				Debug.Log ("默认语言,地区描述: " + localeObj.Call<string> ("getDisplayName"));
				Debug.Log ("---------------------------------------");
				Debug.Log ("语言环境三字母缩写: " + localeObj.Call<string> ("getISO3Language"));
				Debug.Log ("国家环境三字母缩写: " + localeObj.Call<string> ("getISO3Country"));
				Debug.Log ("---------------------------------------");
			}
		}

		using (AndroidJavaClass tzClass = new AndroidJavaClass("java.util.TimeZone")) {
			using (var tzObj = tzClass.CallStatic<AndroidJavaObject> ("getDefault")) {
				int timeOffset = tzObj.Call<int>("getRawOffset");
				Debug.Log("current timeOffset = " + timeOffset);
				// The raw offset is in milliseconds and is cut to whole hours. For example,
				// 19800000 (+5:30) gives 5, and negative offsets truncate toward zero.
				CommonConfig.TimeZone = timeOffset / (3600 * 1000);
				string displayName = tzObj.Call<string>("getDisplayName");
				Debug.Log("current getDisplayName " + displayName);

			}
		}
#endif

        Common.PropertyTestLog("Profile Global CommonConfig ");
        //获取多国语言
		ConfigHandler<LocalizableDataHandler>.Instance.ReloadFairyLocalizable ();
        Common.PropertyTestLog("Profile Global ReloadFairyLocalizable ");

		Debug.LogFormat ("time zone:{0}", CommonConfig.TimeZone);
		Common.Log ("mobileRegionJson:" + CommonConfig.MobileRegionJson);

        Common.PropertyTestLog("Profile Global FacebookManager InitOrActivate ");

		Common.PropertyTestLog ("Profile Global InitializeNativeManifest ");


		// Paired with RemoveRegister in OnDestroy. Each message carries a show or hide flag that
		// feeds a counter.
		NotificationCenter.Default.Register ("NetworkLoading", this, (msg) => {
			NetworkLoadingHandler (msg);
		});

	}


	public void OnDestroy(){
		NotificationCenter.Default.RemoveRegister ("NetworkLoading", this, null);
	}

	public void Start ()
	{
        Common.PropertyTestLog("Profile Global Start ");

        ChannelManager.Instance.InitAppsflyer();

		ChannelManager.Instance.InitOrActiviteAccountSDK ();
        Common.PropertyTestLog("Profile Global InitOrActiviteAccountSDK ");
		this.InitBuglySDK ();
        Common.PropertyTestLog("Profile Global InitBuglySDK ");
        Common.PropertyTestLog("Profile Global CheckStatisticWithKey ");

        RewardAdsManager adsManager = SingletonData<RewardAdsManager>.Instance;
        IntersAdsManager intersAdsManager = SingletonData<IntersAdsManager>.Instance;
        Debug.Log("adsManager init" + adsManager + intersAdsManager);
        SingletonData<NotificationManager>.Instance.Awake();
        Common.PropertyTestLog("Profile Global NotificationManager ");
    }

	/// <summary>
	/// 设置全屏之后的缩放比例
	/// </summary>
	public void SetFullScreenSaScale ()
	{
		Common.Log ("GRoot.inst.width " + GRoot.inst.width);
		Common.Log ("GRoot.inst.height " + GRoot.inst.height);
		float widthScale = 1f;
		if (GRootWH.x > ScreenParams.Width) {
			widthScale = GRootWH.x / ScreenParams.Width;
		}

		float heightScale = 1f;
		if (GRootWH.y > ScreenParams.Height) {
			heightScale = GRootWH.y / ScreenParams.Height;
		}

		this.FullScreenSaScale = Mathf.Max (widthScale, heightScale);
		Common.Log ("this.FullScreenSaScale " + this.FullScreenSaScale);
	}

	private void InitBuglySDK ()
	{
		if (CommonConfig.IsProduction()) {
			BuglyAgent.ConfigDebugMode (false);
		} else {
			BuglyAgent.ConfigDebugMode (true);
		}
		BuglyAgent.ConfigDefault (CommonConfig.GetChannel (), Application.version, null, 0);
		BuglyAgent.InitWithAppId ("YOUR_BUGLY_APP_ID");
		BuglyAgent.EnableExceptionHandler ();
		BuglyAgent.PrintLog (LogSeverity.LogWarning, "Init the bugly sdk");
	}

	/// <summary>
	/// Called once per frame through GlobalController.Update.
	/// </summary>
	public void Update(){
		PlayerPrefsUtils.Update ();

		UpdateGuideStatus ();

		CheckQuit ();

		UpdateBySecond ();
	}


	/// <summary>
	/// Compares against a fixed build index, so it changes if the scene order in the build settings
	/// changes.
	/// </summary>
	public bool IsEduScene(){
		return SceneManager.GetActiveScene().buildIndex == 2;
	}

	public bool IsInEduScene(){
		return this.sceneType == GlobalSceneType.SceneTypeEdu;
	}

	/// <summary>
	/// 获取ip 地址信息
	/// </summary>
	public void GetIpInfo ()
	{
		WWWGetJsonTextHelper.LoadJsonText (CommonConfig.GetIPInfoURL, delegate(object obj) {
			string jsonString = obj.toString ();
			this.GetIpInfoHandler (jsonString);

		});
	}

	private void GetIpInfoHandler (string jsonString)
	{
		Common.Log ("jsonString " + jsonString);
		if (jsonString != null && jsonString != string.Empty) {
			Dictionary<string,object> dataDic = JsonParse.DeserializeObject<Dictionary<string,object>> (jsonString);
			if (dataDic != null) {
			}
		}
	}

	/// <summary>
	/// 游戏场景跳转、
	/// </summary>
	/// <param name="sceneIndex">Scene index.</param>
	public void LoadNewScene (SceneName sceneIndex)
	{
		if (this.gameObject != null && this._controller != null) {
			this._controller.LoadNewScene (sceneIndex);
		}
	}

	public void UnloadUnusedAssets (Action callback)
	{
		if (this.gameObject != null && this._controller != null) {
			this._controller.UnloadUnusedAssets (callback);
		}
	}

	/// <summary>
	/// Simulates losing focus and pausing before quitting, so prefs are saved, alive time is
	/// tracked and the ads are paused.
	/// </summary>
	private void quitApplication ()
	{
		this.OnApplicationFocus (false);
		this.OnApplicationPause (true);
		Application.Quit ();
	} 

	/// <summary>
	/// 创建头像存储文件夹
	/// </summary>
	protected void CreateAvatarDirectory ()
	{
		// Cache directory for avatars and share images. The later paths are built by direct
		// concatenation, so the trailing slash is required.
		this._avatarImagePath = Application.persistentDataPath + "/ImageCache/";
		if (!Directory.Exists (this._avatarImagePath)) {

			try {

				Directory.CreateDirectory (this._avatarImagePath);
						
			} catch (Exception ex) {
				Common.Log ("创建头像文件夹失败  error " + ex.toString ());
						
			}
					
		}
	}


	/// <summary>
	/// 保存分享图片
	/// </summary>
	/// <returns>The saved image's path.</returns>
	/// <param name="data">Data.</param>
	/// <param name="name">Name.</param>
	public string SaveShareImage (byte[] data, string name)
	{
		// The path is returned even when the write failed, so callers should not assume the file
		// exists.
		string savePath = this._avatarImagePath + name;

		try {

			File.WriteAllBytes (savePath, data);
				
		} catch (Exception ex) {
			Common.Log ("保存分享图片失败 error " + ex.toString ());
		}

		return savePath;
	}


	/// <summary>
	/// 获取用户的头像路径
	/// </summary>
	/// <returns>The user avatar.</returns>
	/// <param name="userID">user ID.</param>
	public string GetUserAvatarPath (string userId)
	{
		// Avatar file name is SHA1 of userId + AvatarJointKey + ".png". The server path below uses
		// the same name.
		string SHA1String = string.Format ("{0}{1}", userId, Global.AvatarJointKey);

		string path = string.Format ("{0}{1}.png", this._avatarImagePath, StringConvert.SHA1 (SHA1String));

		return path;
	}

	public string GetUserAvatarServerPath (string userId)
	{
		string SHA1String = string.Format ("{0}{1}", userId, Global.AvatarJointKey);

		string path = string.Format ("{0}{1}.png", CommonConfig.AvatarUrl, StringConvert.SHA1 (SHA1String));

		return path;
	}

	/// <summary>
	/// 获取第三方头像路径
	/// </summary>
	/// <param name="platformKey"></param>
	/// <param name="platformId"></param>
	/// <returns></returns>
	public string GetPlatformAvatarPath (string platformKey, string platformId)
	{
		// Third-party avatar name is SHA1 of platformKey + platformId + "avatar".
		string SHA1String = string.Format ("{0}{1}avatar", platformKey, platformId);

		string path = string.Format ("{0}{1}.png", this._avatarImagePath, StringConvert.SHA1 (SHA1String));

		return path;
	}

	/// <summary>
	/// 更新链接到第3平台的游戏id头像路径
	/// 将platformKey平台对应platformId用户文件夹下的默认头像移动到与userId对应的头像路径
	/// </summary>
	/// <param name="userId"></param>
	/// <param name="platformKey"></param>
	/// <param name="platformKey"></param>
	public void UpdateAvatarImagePath (string userId, string platformKey, string platformId)
	{
		string platformPath = this.GetPlatformAvatarPath (platformKey, platformId);
		string userPath = this.GetUserAvatarPath (userId);

		if (!File.Exists (platformPath)) {
			Common.Log ("本地没有第3方头像 path " + platformPath);
			return;
		}

		try {

			// A failure is only logged, for example when userPath already exists. The platform
			// file is then left in place.
			File.Move (platformPath, userPath);

		} catch (Exception ex) {
			Common.Log ("修改头像路径失败 error " + ex.toString ());
		}
	}

	/// <summary>
	/// 保存头像文件
	/// </summary>
	/// <param name="data">Data.</param>
	/// <param name="savePath">Save path.</param>
	public void SaveAvatarImagePath (byte[] data, string savePath)
	{
		try {

			File.WriteAllBytes (savePath, data);

		} catch (Exception ex) {
			Common.Log ("保存头像文件失败 error " + ex.toString ());
		}


	}

	/// <summary>
	/// 检查本地是否存在用户的头像
	/// </summary>
	/// <returns><c>true</c>, if user avatar exists was checked, <c>false</c> otherwise.</returns>
	/// <param name="userId">User I.</param>
	public bool CheckUserAvatarExists (string userId)
	{
		string path = this.GetUserAvatarPath (userId);
		Common.Log ("检查本地是否存在头像 path" + path);
		return File.Exists (path);

	}

	/// <summary>
	/// 检查本地是否存在第3方平台头像
	/// </summary>
	/// <param name="platformKey"></param>
	/// <param name="platformId"></param>
	/// <returns></returns>
	public bool CheckPlatformAvatarExists (string platformKey, string platformId)
	{
		string path = this.GetPlatformAvatarPath (platformKey, platformId);
		Common.Log ("检查本地是否存在社交平台头像 path" + path);
		return File.Exists (path);

	}

	public void adapterIPhoneX ()
	{
	}




	/// <summary>
	/// Modifieds the label font size.
	/// </summary>
	/// <param name="label">Label.</param>
	/// <param name="size">Size.</param>
	public void ModifiedLabelFontSize (GTextField label, int size)
	{
		TextFormat format = label.textFormat;
		format.size = size;
		label.textFormat = format;
	}

	private void CheckQuit ()
	{
		//检查退出
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Blocks repeated Escape presses while a window close triggered by an earlier press is
			// still running.
			if (_quitflag) {
				return;
			}
			Common.Log ("退出按钮");
			//正在等待网络反馈中，则不可推出
			if (_loadingNode != null && _loadingNode.visible) {
				return;
			}
			if (!SingletonData<SettingManager>.Instance.hasCommonPackageLoaded) {
				return;
			}
			IPopupWindow w = PopupManager.Instance.GetTopWindow();
			if (w != null)
            {
				if (w.CanQuit ()) {
					this._quitflag = true;
					// The flag is cleared only when the closed window leaves the stage.
					w.CloseWindowDoEvent (new  OnRemovedFromStageEvent (() => {
						this._quitflag = false;

					}));
				}
			} else {
                // With no window open, back asks for confirmation and quits only through
                // quitApplication.
                SimpleAlertWindow alert = new SimpleAlertWindow(string.Empty, Common.LocalizedStringForKey("Do you really want to exit the game?"), this.quitApplication, null);
				PopupManager.Instance.ShowWindow (alert);
			}
		} 
	}

	#region YSGuide

	private GuideNodeLayer _guideLayer;
	public GuideNodeLayer GuideLayer {
		get { return this._guideLayer; }
	}

	/// <summary>
	/// Guides trigger only under user control. Animations are also allowed during guide control.
	/// </summary>
	public bool DontTriggerGuide {
		get { return (this.controlType != GlobalControlType.User); }
	}

	/// <summary>
	/// 动画播放期间是否允许用户操作
	/// </summary>
	/// <value><c>true</c> if dont trigger animation; otherwise, <c>false</c>.</value>
	public bool DontTriggerAnimation {
		get {
			return this.controlType != GlobalControlType.User && this.controlType != GlobalControlType.Guide;
		}
	}

	public GlobalControlType controlType = GlobalControlType.User;

	/// <summary>
	/// 创建新手的手势节点
	/// </summary>
	public void CreateGuideLayerNode ()
	{
		if (!this.HasGuideLayer ()) {
			this._guideLayer = GuideNodeLayer.CreateInstance ();
			GRoot.inst.AddChild (this._guideLayer);
			this._guideLayer.sortingOrder = ScreenParams.GuideLayerSortingOrder;
			Vector2 size = Global.Instance.GRootWH;
			this._guideLayer.size = size;

			Common.ChangeGraphicsLayer (this._guideLayer.displayObject, "21");
		}
		// The layer always ends up hidden, whether it was just made or already existed.
		this.HiddenGuideLayerNode ();
	}

	/// <summary>
	/// 隐藏新手的手势节点
	/// </summary>
	public void HiddenGuideLayerNode ()
	{
		if (this.HasGuideLayer ()) {
			this._guideLayer.visible = false;
		}
	}


	/// <summary>
	/// 移除新手手势的节点
	/// </summary>
	public void RemoveGuideLayerNode ()
	{
		if (this.HasGuideLayer ()) {
			GRoot.inst.RemoveChild (this._guideLayer, true);
			this._guideLayer = null;
		}
	}


	/// <summary>
	/// 是否存在新手的手势
	/// </summary>
	/// <returns><c>true</c>, if had guide layer was noded, <c>false</c> otherwise.</returns>
	public bool HasGuideLayer ()
	{
		return (this._guideLayer != null);
	}

	/// <summary>
	/// 隐藏手势 并关闭扫光
	/// </summary>
	public void HideGesture ()
	{
		// Assumes the guide layer exists. Unlike SetTouchStatus, there is no null check here.
		this._guideLayer.guideGesture.HadEffect = false;
		this._guideLayer.guideGesture.HadGestures = false;
	}

	/// <summary>
	/// Sets the touch status.
	/// </summary>
	/// <param name="status">Status.</param>
	public void SetTouchStatus (GuideNodeLayerTouchStatus status)
	{
		if (this._guideLayer == null) {
			return;
		}
		this._guideLayer.TouchStatus = status;
	}

	/// <summary>
	/// 检查是否处于引导中 如果处于引导中 设置场景的ControlType
	/// </summary>
	public void UpdateGuideStatus ()
	{
		DataHandler<GuideDataHandler>.Instance.UpdateGuideStepStatus();
	}

	public void UpdateShopPosY(string eventName, float posy){
		if (!this.ShopWindowFoodPosYDic.ContainsKey (eventName)) {
			this.ShopWindowFoodPosYDic [eventName] = posy;
		} else {
			this.ShopWindowFoodPosYDic [eventName] = posy;
		}
	}

	#endregion

	#region YSLocusAnimation

	private CommonUI.LocusAnimationNode _locusNode = null;

	/// <summary>
	/// Creates the locus animation node.
	/// </summary>
	public void CreateLocusAnimationNode ()
	{
		if (this._locusNode == null) {
			this._locusNode = UIPackage.CreateObject ("CommonUI", "LocusAnimationNode") as CommonUI.LocusAnimationNode;

			GRoot.inst.AddChild (this._locusNode);
			this._locusNode.sortingOrder = locusAnimationOrder;

			if (Global.Instance.isIPhoneX) {
				this._locusNode.SetSize (GRoot.inst.width, GRoot.inst.height - ScreenParams.IphoneXTopHeight - ScreenParams.IphoneXBottomHeight);
				this._locusNode.xy = new Vector2 (0, ScreenParams.IphoneXTopHeight);
			} else {
				this._locusNode.MakeFullScreen ();
			}

			this._locusNode.visible = true;
		}
	}

	/// <summary>
	/// Sets the locus animation.
	/// </summary>
	/// <returns>The locus animation.</returns>
	/// <param name="stePos">Ste position.</param>
	/// <param name="endPos">End position.</param>
	/// <param name="objectData">Object data.</param>
	/// <param name="pivotAsAnchor">If set to <c>true</c> pivot as anchor.</param>
	/// <param name="random">If set to <c>true</c> random.</param>
	public CommonUI.ObjectLocusNode SetLocusAnimation (Vector2 startPos, Vector2 endPos, ObjectConfig objectData, bool pivotAsAnchor, bool random, float scale = 1f, string locusName = null)
	{
		
		// Requires CreateLocusAnimationNode to have run first, since _locusNode is used without a
		// check.
		CommonUI.ObjectNode node = this._locusNode.CreateObjectNode (startPos, objectData, pivotAsAnchor, scale);
		CommonUI.ObjectLocusNode locusNode = this._locusNode.CreateObjectLocusNode (node, startPos, endPos, random, locusName);

		return locusNode;
	}

	/// <summary>
	/// Collects the object animation.
	/// </summary>
	/// <param name="product">Product.</param>
	/// <param name="startPos">Start position.</param>
	/// <param name="size">Size.</param>
	/// <param name="isAdd">If set to <c>true</c> is add.</param>
	public void CollectObjectAnimation (ObjectKeyCount product, Vector2 startPos, Vector2 size, bool isAdd = true, float scale = 1f, bool changePivot = true)
	{
		if (this._locusNode == null) {
			return;
		}
		this._locusNode.status.selectedPage = "stay";
		this._locusNode.CreateIncomeCountNode (product, 0, startPos, isAdd, scale);
		this._locusNode.CreateEffectPoolNode (startPos, size, scale, changePivot);
	}

	/// <summary>
	/// 多种产物汇集动画
	/// </summary>
	/// <param name="products">Products.</param>
	/// <param name="startPos">Start position.</param>
	/// <param name="size">Size.</param>
	/// <param name="isAdd">If set to <c>true</c> is add.</param>
	public void CollectObjectsAnimation (List<ObjectKeyCount> products, Vector2 startPos, Vector2 size, bool isAdd = true, float scale = 1f, int mantoId = 0)
	{
		if (this._locusNode == null) {
			return;
		}

		this._locusNode.status.selectedPage = "stay";

		// The page is still switched to "stay" even when the list is empty.
		if (products.Count == 0) {
			return;
		}

		int count = 0;

		foreach (var product in products) {
			
			// count passes each product's position in the list to the node.
			this._locusNode.CreateIncomeCountNode (product, count, startPos, isAdd, scale, mantoId);
			count++;
		
		}
			
		this._locusNode.CreateEffectPoolNode (startPos, size, scale, true);


	}

	/// <summary>
	/// 移除收获动画
	/// </summary>
	public void RemoveGetItemAni ()
	{
		if (this._locusNode == null) {
			return;
		}
		this._locusNode.status.selectedPage = "remove";
	}

	#endregion

	#region YSNetworkLoading

	private int _showLoadingCount = 0;
	private NetworkLoadingUI.NetworkLoadingNode _loadingNode = null;

	/// <summary>
	/// 创建network loading
	/// </summary>
	public void CreateNetworkLoadingNode ()
	{
		if (this._loadingNode == null) {
			this._loadingNode = UIPackage.CreateObject ("NetworkLoadingUI", "NetworkLoadingNode") as NetworkLoadingUI.NetworkLoadingNode;
        
			GRoot.inst.AddChild (this._loadingNode);
			this._loadingNode.sortingOrder = networkLoadingOrder;

			this.UpdateLoadingNodeView ();

			this._loadingNode.visible = false;
		}
	}

	public void UpdateLoadingNodeView ()
	{
		if (this._loadingNode != null) {
            Vector2 size = Instance.GRootWH;

            if (Global.Instance.isIPhoneX) {
				this._loadingNode.SetSize (size.x, size.y - ScreenParams.IphoneXTopHeight - ScreenParams.IphoneXBottomHeight);
				this._loadingNode.xy = new Vector2 (0, ScreenParams.IphoneXTopHeight);
			} else {
				this._loadingNode.size = size;
			}
        }
	}

	/// <summary>
	/// The counter is reference-like: every show must be matched by a hide. The overlay stays
	/// visible while the count is above 0. Messages that arrive before the node exists still update
	/// the count.
	/// </summary>
	private void NetworkLoadingHandler (NotificationMessage msg)
	{
		bool show = msg.UserInfo.toBool (false);

		if (show) {
			this._showLoadingCount++;
		} else {
			this._showLoadingCount--;
		}
        if (this._loadingNode == null)
            return;
		this._loadingNode.show = (this._showLoadingCount > 0);
	}

	#endregion

	private float _delay1 = 1f;
	private float _currentDelay1 = 0f;

	private float _delay5 = 5f;
	private float _currentDelay5 = 0f;

	public void UpdateBySecond ()
	{
		var dt = Time.deltaTime;
		this.updateBy1s (dt);
		this.updateBy5s (dt);
	}

	/// <summary>
	/// Interval timer that resets on each firing and discards any leftover time.
	/// </summary>
	public void updateBy1s (float dt)
	{
		this._currentDelay1 += dt;

		if (this._currentDelay1 < this._delay1) {
			return;
		}
		this._currentDelay1 = 0;
	}

	public void updateBy5s (float dt)
	{
		this._currentDelay5 += dt;

		if (this._currentDelay5 < this._delay5) {
			return;
		}

		this._currentDelay5 = 0;
	}
}
