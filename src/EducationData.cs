/*
 * Acts as the session data hub: tracks gold, gem and experience changes, folds timed multipliers
 * into gold and speed factors, and marks changed modules so their caches are saved once per late
 * update. It re-raises these changes to listeners through its events. preload must run first,
 * since it creates the dirty-module set and wires focus, user, resource, Facebook and unlock
 * hooks; stop undoes them and drops all listeners. update recomputes multipliers each frame and
 * lateUpdate flushes dirty modules. Rewards arrive as ObjectKeyCount items and are routed by
 * configured type to addGold, addExp or addGem.
 */
using FairyGUI;
using GameLib.NotificationCenter;
using System.Collections.Generic;
using System;
using UnityEngine;
using EducationUI;

public class EducationData
{
    public EducationNode mainNode;

    private OnChangeResource _changeResourceEvent;
    public event OnChangeResource changeResourceEvent {
        add {
            _changeResourceEvent += value;
        }
        remove {
            _changeResourceEvent -= value;
        }
    }

    private OnChangeUserData _changeUserDataEvent;
    public event OnChangeUserData changeUserDataEvent {
        add {
            _changeUserDataEvent += value;
        }
        remove {
            _changeUserDataEvent -= value;
        }
    }

    private OnChangeLevel _changeLevelEvent;
    public event OnChangeLevel changeLevelEvent {
        add {
            _changeLevelEvent += value;
        }
        remove {
            _changeLevelEvent -= value;
        }
    }

    private OnExpireChange _expireChangeEvent;
    public event OnExpireChange expireChangeEvent {
        add {
            _expireChangeEvent += value;
        }
        remove {
            _expireChangeEvent -= value;
        }
    }

    private OnExpireOver _expireOverEvent;
    public event OnExpireOver expireOverEvent {
        add {
            _expireOverEvent += value;
        }
        remove {
            _expireOverEvent -= value;
        }
    }


    public void preload() {
        // Created before anything else, because the start methods and any early resource or exp
        // change reach addCacheData, which writes into this dictionary.
        _saveCacheCounts = new Dictionary<string, int>();

        Global.Instance.OnFocus += OnApplicationFocus;

        // startResource must precede startResourceOver, which runs updateResource(0) over the
        // multiplier dictionary that startResource creates. This gives multipleGold and
        // multipleSpeed a value before the first frame.
        startUser();
        startResource();
        startFaceBook();

        startResourceOver();

        NotificationCenter.Default.Register("UnlockSystem", this, (msg) =>
        {
            unlockSystem(msg.Source.toString(), msg.UserInfo as UnlockSystemData);
        });
    }

    public void preloadOver(bool firstLogin)
    {
        // The unlock check runs directly for the current level only on first login, since no
        // level-up has raised changeLevelEvent to trigger it.
        if (firstLogin) {
            DataHandler<UnlockSystemDataHandler>.Instance.checkUnlockSystemByLevel(this.userData.userLevel);
        }
    }

    public void update( float dt) {
        updateResource(dt);
    }

    public void lateUpdate(float dt) {
        lateUpdateCacheData(dt);
    }

    public void stop() {
        // Setting the backing delegates to null drops every subscriber at once, including
        // listeners this class never registered itself.
        _changeResourceEvent = null;
        _changeUserDataEvent = null;
        _changeLevelEvent = null;
        _expireChangeEvent = null;
        _expireOverEvent = null;
        mainNode = null;

        stopFaceBook();

        stopUser();

        Global.Instance.OnFocus -= OnApplicationFocus;
        NotificationCenter.Default.RemoveRegister("UnlockSystem", this);
    }

    /// <summary>
    /// On gaining focus, multiplier expiry times are refreshed and popups are checked. On losing
    /// focus, dirty modules are flushed at once with dt 0 instead of waiting for the next
    /// lateUpdate.
    /// </summary>
    private void OnApplicationFocus(bool focusStatus) {
        Debug.Log("OnApplicationFocus:" + focusStatus);
        refreshResourceExpireTime(focusStatus);
        if (focusStatus) {
            this.checkPopup();
        }
        else {
            lateUpdateCacheData(0);
        }
    }

    //-------------
    private Dictionary<string, int> _saveCacheCounts;
    /// <summary>
    /// The dictionary acts as a set of dirty module names. Each name must be a key in
    /// ModuleManager.moduleDatas, whose handler saves its cache, and the set is emptied afterward.
    /// Marking one module ten times in a frame still causes a single save.
    /// </summary>
    private void lateUpdateCacheData(float dt) {
        if (_saveCacheCounts.Count == 0) {
            return;
        }

        foreach (var kv in _saveCacheCounts) {
            IDataHandler handler = ConfigHandler<ModuleManager>.Instance.moduleDatas[kv.Key];
            handler.SaveCacheData();
        }
        _saveCacheCounts.Clear();
    }
    private void addCacheData(string module) {
        // Always stores 1, so repeated marks of one module collapse to a single entry.
        _saveCacheCounts[module] = 1;
    }

    /// <summary>
    /// Unlike lateUpdateCacheData, this saves every registered module regardless of what was
    /// marked, then clears the dirty set.
    /// </summary>
    private void saveCacheData() {
        Dictionary<string, IDataHandler> moduleDatas = ConfigHandler<ModuleManager>.Instance.moduleDatas;

        foreach (var kv in moduleDatas) {
            kv.Value.SaveCacheData();
        }
        _saveCacheCounts.Clear();
    }

    

    //---------- 模块解锁
    private void unlockSystem(string module, UnlockSystemData data) {
        
    }

    //---------- 弹出模块
    public void checkPopup() {
    }

    //---------- Facebook
    private void startFaceBook() {
        DataHandler<FacebookManager>.Instance.LoginFailEvent += refreshFacebookMultiply;
        // 用户必需按的绑定脸书按钮，刷新
        DataHandler<UserBaseDataHandler>.Instance.FacebookLoginFailEvent += refreshFacebookMultiply;
        DataHandler<UserBaseDataHandler>.Instance.FacebookLoginEndEvent += refreshFacebookMultiply;
    }

    private void stopFaceBook() {
        DataHandler<FacebookManager>.Instance.LoginFailEvent -= refreshFacebookMultiply;
        DataHandler<UserBaseDataHandler>.Instance.FacebookLoginFailEvent -= refreshFacebookMultiply;
        DataHandler<UserBaseDataHandler>.Instance.FacebookLoginEndEvent -= refreshFacebookMultiply;
    }

    private void refreshFacebookMultiply() {
        this.mainNode.updateOutputUI();
    }

    //--------- Resource

    /// <summary>
    /// 正在使用的金币Key
    /// </summary>
    public int currentGoldKey {
        get {
            return 1;
        }
    }

    /// <summary>
    /// 得到当前金币
    /// </summary>
    public double getTotalGold {
        get {
            // Reads the cached resource at key 1, which is what currentGoldKey returns; gems use
            // key 2.
            return DataHandler<ResourceDataHandler>.Instance.GetCacheData(currentGoldKey).count;
        }
    }

    public double getTotalGem {
        get {
            return DataHandler<ResourceDataHandler>.Instance.GetCacheData(2).count;
        }
    }
    /// <summary>
    /// 金币倍率
    /// </summary>
    public float multipleGold { get; private set; }
    /// <summary>
    /// 速度倍率
    /// </summary>
    public float multipleSpeed { get; private set; }

    public ResourceMultipleData speedupMultipleData {
        get {
            return _multipleDatas[EduModule.Speedup];
        }
    }

    private Dictionary<string, ResourceMultipleData> _multipleDatas;
    private void startResource() {
        _multipleDatas = new Dictionary<string, ResourceMultipleData>();
        multipleGold = 1;
        multipleSpeed = 1;

        foreach (var kv in _multipleDatas) {
            kv.Value.onExpireChange += onExpireChange;
            kv.Value.onExpireOver += onExpireOver;
        }
    }

    private void startResourceOver() {
        updateResource(0);
    }

    private void updateResource(float dt) {
        // Both factors restart at 1 on each call, so they reflect only the entries present now.
        // Two type-1 entries with multiples 2 and 1.5 give multipleGold = 3, and entries of any
        // other type affect neither factor.
        multipleGold = 1;
        multipleSpeed = 1;

        foreach (var kv in _multipleDatas) {
            kv.Value.update(dt);
            if (kv.Value.type == 1) {
                multipleGold *= kv.Value.multiple;
            }
            else if (kv.Value.type == 2) {
                multipleSpeed *= kv.Value.multiple;
            }
        }
    }

    public void addGold(double count, bool multiple = false) {
        // With multiple set, adding 100 gold at multipleGold 2 adds 200. The factor is whatever
        // the last updateResource computed.
        if (multiple) {
            count *= multipleGold;
        }

        ResourceData resourceData = DataHandler<ResourceDataHandler>.Instance.GetCacheData(currentGoldKey);
        resourceData.ReloadCount(resourceData.count + count);

        saveResource(1);
    }

    public ServerErrorCode costGold(double count) {
        ResourceData resourceData = DataHandler<ResourceDataHandler>.Instance.GetCacheData(currentGoldKey);
        // The balance is clamped at 0 and NO_ERROR is returned even when the cost exceeds funds:
        // 100 gold minus 150 leaves 0. This call never reports a shortfall; checkGoldEnough and
        // getGoldLackCount answer that separately.
        resourceData.ReloadCount(Mathd.Max(resourceData.count - count, 0));
        saveResource(1);
        return ServerErrorCode.NO_ERROR;
    }
    /**
	 * 增加钻石
	 * @param	count
	 */
    public void addGem(double count) {
        ResourceData resourceData = DataHandler<ResourceDataHandler>.Instance.GetCacheData(2);
        // Clamped at 0, so a negative count cannot push the gem balance below zero.
        resourceData.ReloadCount(Mathd.Max(resourceData.count + count, 0));
        saveResource(2);
    }

    public ServerErrorCode costGem(double count) {
        ResourceData resourceData = DataHandler<ResourceDataHandler>.Instance.GetCacheData(2);
        resourceData.ReloadCount(Mathd.Max(resourceData.count - count, 0));
        saveResource(2);
        return ServerErrorCode.NO_ERROR;
    }

    /**
	 * @public
	 * 检查当前金币是否足够
	 */
    public bool checkGoldEnough(double cost) {
        return (DataHandler<ResourceDataHandler>.Instance.CheckEnough(currentGoldKey, cost));
    }

    public double getGoldLackCount(double cost) {
        return DataHandler<ResourceDataHandler>.Instance.GetLackCount(currentGoldKey, cost);
    }

    /**
	 * @public
	 * 检查当前钻石是否足够
	 */
    public bool checkGemEnough(double cost) {
        return (DataHandler<ResourceDataHandler>.Instance.CheckEnough(2, cost));
    }

    public double getGemLackCount(double cost) {
        return DataHandler<ResourceDataHandler>.Instance.GetLackCount(2, cost);
    }

    /// <summary>
    /// Marks the Resource module dirty for the next flush and passes id (1 for gold, 2 for gem) to
    /// changeResourceEvent listeners.
    /// </summary>
    public void saveResource(int id) {
        addCacheData(EduModule.Resource);
        _changeResourceEvent(id);
    }

    private void refreshResourceExpireTime(bool focusStatus) {
        if (!focusStatus) {
            return;
        }

        foreach (var kv in _multipleDatas) {
            kv.Value.setExpireTime(kv.Value.expireTime);
        }
    }

    private void onExpireChange(ResourceMultipleData data) {
        // An expiry change marks the owning module dirty so it is saved, then is forwarded to
        // expireChangeEvent listeners if there are any.
        addCacheData(data.module);
        if (_expireChangeEvent != null) {
            _expireChangeEvent(data);
        }
    }

    private void onExpireOver(ResourceMultipleData data) {
        if (_expireOverEvent != null) {
            _expireOverEvent(data);
        }
    }

    //-------- Reward
    public void claimRewardId(int rewardId) {
        claimRewardIdByParameters(rewardId, ClaimRewardParameters.Default);
    }

    public void claimRewardIdByParameters(int rewardId, ClaimRewardParameters parameters) {
        claimRewardListByParameters(ConfigHandler<RewardDataHandler>.Instance.GetRewardList(rewardId), parameters);
    }
    public void claimRewardList(List<ObjectKeyCount> list) {
        claimRewardListByParameters(list, ClaimRewardParameters.Default);
    }
    public void claimRewardListByParameters(List<ObjectKeyCount> list, ClaimRewardParameters parameters) {
        // Items are claimed one at a time in list order with the same parameters; an empty list
        // claims nothing.
        foreach (ObjectKeyCount item in list) {
            this.claimRewardByParameters(item, parameters);
        }
    }

    public void claimReward(ObjectKeyCount item) {
        claimRewardByParameters(item, ClaimRewardParameters.Default);
    }

    public void claimRewardByParameters(ObjectKeyCount item, ClaimRewardParameters parameters) {
        ObjectConfig cfg = ConfigHandler<ObjectDataHandler>.Instance.GetObjectConfig(item.Key);
        // Only objects whose configured Type is "resource" are handled, and within that type only
        // the gold, exp and gem keys; any other type or key is ignored. The multiple flag affects
        // gold alone.
        switch (cfg.Type) {
            case "resource":
                if (item.Key == "resourceGold") {
                    this.addGold(item.Count, parameters.multiple);
                }
                else if (item.Key == "resourceExp") {
                    this.addExp(item.Count);
                }
                else if (item.Key == "resourceGem") {
                    this.addGem(item.Count);
                }
                break;
        }
    }

    //User----------
    public GameUserData userData {
        get {
            return DataHandler<UserDataHandler>.Instance.GameUserData;
        }
    }

    private void startUser() {
        changeLevelEvent += onChangeLevelEvent;
    }

    private void stopUser() {
        changeLevelEvent -= onChangeLevelEvent;
    }

    /// <summary>
    /// 得到对应等级下一级需要多少经验
    /// </summary>
    public double getNeedExp(int level) {
        // Looks up the level config entry keyed by the level as a string, for example "5" for
        // level 5, and reads its needExp value.
        return DictionaryConvert.doubleValue(
                        DictionaryConvert.dictionaryValue(DataHandler<UserDataHandler>.Instance.GetUserLevelConfig(), level.toString())
                        , "needExp");
    }

    //增加经验
    public void addExp(double addExp) {
        // Level and exp are copied into locals that UserAddExp updates by reference. If it returns
        // false, nothing is written, no event fires and nothing is marked for saving.
        double exp = userData.exp;

        int level = userData.userLevel;
        int oldLevel = level;

        if(!userData.UserAddExp(addExp, ref level, ref exp)) {
            return;
        }

        userData.ReloadData(new Dictionary<string, object>() { {"level", level },
                                                               {"exp", exp } });
        
        //配置解锁任务成就
        if (oldLevel < level) {
            this._changeLevelEvent(level);
        }

        saveUser();
    }

    private void saveUser() {
        // Marks the User module dirty, then notifies changeUserDataEvent listeners.
        this.addCacheData(EduModule.User);
        
        this._changeUserDataEvent();
    }

    private void onChangeLevelEvent(int level) {
        // The unlock check can change unlock state, so the UnlockSystem module is marked dirty for
        // the next flush.
        DataHandler<UnlockSystemDataHandler>.Instance.checkUnlockSystemByLevel(level);
        this.addCacheData(EduModule.UnlockSystem);
    }

    public void onChangeLevelEventByUI() {
    }
}

/// <summary>
/// Options for claiming rewards. Setting multiple makes addGold scale gold by multipleGold, and
/// Default leaves it false.
/// </summary>
public struct ClaimRewardParameters
{
    public bool multiple; // 是否使用倍化

    public ClaimRewardParameters(bool multiple = false)
    {
        this.multiple = multiple;
    }

    public static ClaimRewardParameters Default = new ClaimRewardParameters(false);
}
