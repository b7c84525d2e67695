using FairyGUI;

/// <summary>
/// App-wide UI settings of a session: the UI binders, the common packages, the default font and
/// the education scene in use.
/// </summary>
public class SettingManager : SingletonData<SettingManager>
{
	/// <summary>
	/// The packages that every screen uses; added once the loading flow has its SDKs.
	/// </summary>
	private static readonly string[] CommonPackages = { "ButtonUI", "CommonUI", "GuideUI", "NetworkLoadingUI" };

	/// <summary>
	/// True for the first login of this run of the app; a later loading flow (a reload) is not one.
	/// </summary>
	public bool firstLogin;
	public bool hasCommonPackageLoaded;
	/// <summary>
	/// The education scene's key (EduScene), which names its package "Education{0}UI".
	/// </summary>
	public string currentSceneName;

	private bool _loggedIn;

	/// <summary>
	/// Registers the classes of every UI package (LoadingUI is bound by LoadingController).
	/// </summary>
	public void Awake()
	{
		firstLogin = !_loggedIn;
		_loggedIn = true;
		ButtonUI.ButtonUIBinder.BindAll();
		CommonUI.CommonUIBinder.BindAll();
		EducationUI.EducationUIBinder.BindAll();
		EducationBgUI.EducationBgUIBinder.BindAll();
		EducationmainUI.EducationmainUIBinder.BindAll();
		GuideUI.GuideUIBinder.BindAll();
		LoadingCommonUI.LoadingCommonUIBinder.BindAll();
		NetworkLoadingUI.NetworkLoadingUIBinder.BindAll();
		OfflineRewardUI.OfflineRewardUIBinder.BindAll();
		RateUI.RateUIBinder.BindAll();
		RewardGetUI.RewardGetUIBinder.BindAll();
		SettingUI.SettingUIBinder.BindAll();
		TestUI.TestUIBinder.BindAll();
		UIObjectFactory.SetPackageItemExtension(TransitionUI.TransitionNode.URL, typeof(TransitionUI.TransitionNode));
		CustomLoaderBinder.BindAll();
	}

	/// <summary>
	/// Starts the sound (the audio controller) with the stored music and sound settings.
	/// </summary>
	public void Start()
	{
		SingletonData<SoundManager>.Instance.configAll();
	}

	public void AddCommonPackage()
	{
		if (hasCommonPackageLoaded)
		{
			return;
		}
		foreach (string name in CommonPackages)
		{
			CacheManager.AddPackage(name);
		}
		hasCommonPackageLoaded = true;
	}

	public void RemoveCommonPackage()
	{
		if (!hasCommonPackageLoaded)
		{
			return;
		}
		foreach (string name in CommonPackages)
		{
			CacheManager.RemovePackage(name);
		}
		hasCommonPackageLoaded = false;
	}

	/// <summary>
	/// Forgets the session, so the game reloaded after it starts as a first login in the main
	/// scene.
	/// </summary>
	public void CleanCacheData()
	{
		_loggedIn = false;
		currentSceneName = null;
	}

	/// <summary>
	/// The scene that the education controller builds: the one asked for, or the main one.
	/// </summary>
	public void ReloadCurrentSceneData()
	{
		if (string.IsNullOrEmpty(currentSceneName))
		{
			currentSceneName = EduScene.Main;
		}
	}

	public void SetDefaultFont(string lang)
	{
		if (lang == null || lang == "en")
		{
			UIConfig.defaultFont = "res/Fonts/LinotypeDINNextLTProBoldCondensed";
		}
		else
		{
			UIConfig.defaultFont = "res/Fonts/SourceHanSansCN-Bold";
		}
	}
}
