/*
 * Settings popup from the SettingUI package. OnInit fills the language dropdown, syncs the music
 * and sound toggles, and wires the restore, subscription, support and name-editing handlers.
 * Picking a language tears down and rebuilds the localized UI, and the toggles flip SoundManager
 * settings. While the name field has focus, the popup cannot be closed, and the name is saved
 * through ModifiedName on submit or on focus loss.
 */
using System;
using System.Collections.Generic;
using SettingUI;
using FairyGUI;
using Crosstales.BWF.Manager;
using GamePurchasing;

public class SettingWindow : PopupWindow<SettingMainNode>
{
    private BaseUISource _uiSource;
    private List<LocalizableConfig> _languageList;
    public SettingWindow()
    {
        _uiSource = new BaseUISource(true, new string[] { "SettingUI" });
        this.AddUISource(_uiSource);
        this.PackageName = "SettingUI";
        this.ResourceName = "SettingMainNode";
    }

    public override void Dispose()
    {
        _uiSource.RemovePackage();
        base.Dispose();
    }

    protected override void OnInit()
    {
        base.OnInit();
        this.mainNode.adapterNode.mainNode.languageBtn.onChanged.Add(() => {
            LanguageBtnEvent();
        });

        // Titles are shown localized and values hold file names, index for index. selectedIndex
        // stays 0 if no file name matches the current language; for example, the list [en, fr, de]
        // with current fr gives 1.
        string currentLanguage = Common.GetCurrentLanguage();
        _languageList = ConfigHandler<LocalizableDataHandler>.Instance.GetLanguageList() as List<LocalizableConfig>;
        List<string> titleList = new List<string>();
        List<string> fileNameList = new List<string>();
        int selectedIndex = 0;
        int index = 0;
        foreach (LocalizableConfig config in _languageList)
        {
            titleList.Add(Common.LocalizedStringForKey(config.Title, true));
            fileNameList.Add(config.FileName);
            if(config.FileName == currentLanguage)
            {
                selectedIndex = index;
            }
            index++;
        }
        this.mainNode.adapterNode.mainNode.languageBtn.items = titleList.ToArray();
        this.mainNode.adapterNode.mainNode.languageBtn.values = fileNameList.ToArray();
        this.mainNode.adapterNode.mainNode.languageBtn.selectedIndex = selectedIndex;

        mainNode.adapterNode.mainNode.musicBtn.onClick.Add(MusicBtnEvent);
        mainNode.adapterNode.mainNode.soundBtn.onClick.Add(SoundEffectBtnEvent);
        ReloadGameVoiceView();

        this.mainNode.adapterNode.mainNode.restireBtn.onClick.Add(new EventCallback0(this.RestoreBtnEvent));
        this.mainNode.adapterNode.mainNode.cancelSubscriptionBtn.onClick.Add(new EventCallback0(this.CancelSubscriptionBtnEvent));
        this.mainNode.adapterNode.mainNode.supportBtn.onClick.Add(new EventCallback0(this.GotoFeedback));

        ReloadNameView();
        this.mainNode.adapterNode.mainNode.userNameNode.onClick.Add(new EventCallback0(this.UpdateNameEvent));
        this.mainNode.adapterNode.mainNode.userNameNode.userNameLabel.inputTextField.onSubmit.Add(new EventCallback1(this.onSubmitEvent));
        this.mainNode.adapterNode.mainNode.userNameNode.userNameLabel.onFocusOut.Add(new EventCallback1(this.onFocusOutEvent));

        this.mainNode.adapterNode.mainNode.userNameNode.visible = false;

        this.mainNode.adapterNode.mainNode.status.selectedPage = "ios";
        this.mainNode.adapterNode.mainNode.status.selectedPage = "android";
    }

    private void ReloadNameView()
    {
        string userName = DataHandler<UserBaseDataHandler>.Instance.GameBaseUserData.restaurantName;
        this.mainNode.adapterNode.mainNode.userNameNode.userNameLabel.text = userName;
    }

    private void UpdateNameEvent()
    {
        // While editing, back-key quit and both close buttons are disabled so the popup cannot
        // close mid-edit; onFocusOutEvent turns them back on.
        this.CanAppQuit = false;
        this.mainNode.adapterNode.fullScreenCloseButton.touchable = false;
        this.mainNode.adapterNode.closeButton.touchable = false;
        this.mainNode.adapterNode.mainNode.userNameNode.userNameLabel.touchable = true;
        // The caret moves to the end of the current name before focus is requested.
        this.mainNode.adapterNode.mainNode.userNameNode.userNameLabel.caretPosition = this.mainNode.adapterNode.mainNode.userNameNode.userNameLabel.text.Length;
        this.mainNode.adapterNode.mainNode.userNameNode.userNameLabel.RequestFocus();//关键
    }

    private void onSubmitEvent(EventContext context)
    {
        ModifiedName(this.mainNode.adapterNode.mainNode.userNameNode.userNameLabel.text);
    }

    private void onFocusOutEvent(EventContext context)
    {
        this.CanAppQuit = true;
        this.mainNode.adapterNode.fullScreenCloseButton.touchable = true;
        this.mainNode.adapterNode.closeButton.touchable = true;
        // Both submit and focus loss save the name; the second finds it already saved.
        ModifiedName(this.mainNode.adapterNode.mainNode.userNameNode.userNameLabel.text);
    }

    private void ModifiedName(string name)
    {
        // Empty input is ignored silently and the label keeps the typed text until the next
        // reload; the name already saved (an edit's second save, or a rejected name put back) too.
        if (name == null || name == string.Empty || name == DataHandler<UserBaseDataHandler>.Instance.GameBaseUserData.restaurantName) return;

        if (BadWordManager.Contains(name))
        {
            ReloadNameView();
			EducationUI.EducationNode.Instance.showNoticeInformationNodeByErrorCode(ServerErrorCode.ILLEGAL_NAME, false);
            return;
        }

        // Names whose GetUTF8Length count exceeds 20 are rejected, and the label reverts to the
        // saved name.
        int length = StringConvert.GetUTF8Length(name);
        if (length > 20 || length <= 0)
        {
            ReloadNameView();
			EducationUI.EducationNode.Instance.showNoticeInformationNodeByErrorCode(ServerErrorCode.ILLEGAL_NAME, false);
            return;
        }

        // After saving, the label, the education node's name display and a success notice are
        // refreshed in turn.
        DataHandler<UserBaseDataHandler>.Instance.UpdateRestaurantName(name);
        ReloadNameView();
		EducationUI.EducationNode.Instance.updateUserNameUI();
        EducationUI.EducationNode.Instance.showNoticeInformationNodeByString(Common.LocalizedStringForKey("modified successful!", true),false);
    }

	private void LanguageBtnEvent()
    {
        ChangeLanguage(this.mainNode.adapterNode.mainNode.languageBtn.value);
    }

    private void ChangeLanguage(string fileName)
    {
        // Order matters here. All windows, this one included, then the guide layer and common
        // package are removed before switching. Localization is then reloaded, caches cleared and
        // modules updated, and the common package and guide layer are rebuilt with the new default
        // font before the main scene reloads.
        PopupManager.Instance.HideAllWindow(null);
        Global.Instance.RemoveGuideLayerNode();
        SettingManager.Instance.RemoveCommonPackage();
        Common.SetCurrentLanguage(fileName);
        ConfigHandler<LocalizableDataHandler>.Instance.ReloadCurrentLocalizable();
        ConfigHandler<LocalizableDataHandler>.Instance.ReloadFairyLocalizable();
        CacheManager.Instance.CleanLanguageCaches();
        ConfigHandler<ModuleManager>.Instance.ChangeLanguage();
        SettingManager.Instance.SetDefaultFont(fileName);
        SettingManager.Instance.AddCommonPackage();
        Global.Instance.CreateGuideLayerNode();
        PopupManager.Instance.ReloadEducationScene("main");//刷新UI
    }

    void MusicBtnEvent()
    {
        bool wasOn = SoundManager.getMusicSwitchSetting();
        // Flips the stored music setting, reapplies it, refreshes the toggles, and restarts the
        // background track.
        SoundManager.setMusicSwitchSetting(!wasOn);
        SoundManager.configMusic();
        ReloadGameVoiceView();
        SoundManager.replayMusicAfterSetting("EducationBGM");
    }

    void SoundEffectBtnEvent()
    {
        bool wasOn = SoundManager.getSFXSwitchSetting();
        SoundManager.setSFXSwitchSetting(!wasOn);
        SoundManager.configSFX();
        // wasOn holds the old value, so sound turning off disables FairyGUI UI sounds and
        // turning on enables them.
        if (wasOn == true)
        {
            GRoot.inst.DisableSound();
        }
        else
        {
            GRoot.inst.EnableSound();
        }
        ReloadGameVoiceView();
    }

    void ReloadGameVoiceView()
    {
        // The toggles show the stored settings rather than their own click state, so both stay in
        // step with SoundManager.
        bool musicSetting = SoundManager.getMusicSwitchSetting();
        mainNode.adapterNode.mainNode.musicBtn.selected = musicSetting;
        bool soundSetting = SoundManager.getSFXSwitchSetting();
        mainNode.adapterNode.mainNode.soundBtn.selected = soundSetting;
    }

    private void RestoreBtnEvent()
    {
        // When no restore is needed, a tip alert with an empty title is shown instead; the restore
        // callback only writes a log line.
        if (IAPManager.Instance.NeedRestoreButton())
        {
            IAPManager.Instance.RestorePurchasedProducts(OnRestoredSubscription);
        }
        else
        {
            string tipString = Common.LocalizedStringForKey("unsubscribedtips", true);
            var alert = new CommonUI.SimpleAlertWindow(string.Empty, tipString);
            PopupManager.Instance.ShowWindow(alert);
        }
    }

    private void OnRestoredSubscription(bool success)
    {
        UnityEngine.Debug.Log("OnRestoredSubscription");
    }

    private void CancelSubscriptionBtnEvent()
    {
        UnityEngine.Application.OpenURL("itms-apps://apps.apple.com/account/subscriptions");
    }

    private void GotoFeedback()
    {
        string subject = string.Format(Common.LocalizedStringForKey("{0} feedback", true), Common.LocalizedStringForKey("AppName", true));
        string body = string.Format("");
        string footer = string.Format(Common.LocalizedStringForKey("version:{0}", true), UnityEngine.Application.version);
        IAPManager.Instance.SendMail(subject, body, footer, Common.LocalizedStringForKey("OkTitle", true), Common.LocalizedStringForKey("CancelTitle", true), Common.LocalizedStringForKey("OkTitle", true));
    }
}
