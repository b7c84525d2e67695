using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using ClockStone;
using GameLib.NotificationCenter;
using Object = UnityEngine.Object;
using GamePurchasing;

namespace GameSDK
{
    public abstract class ChannelManager
    {
        public static ChannelManager Instance { get; set; }
        public static bool isStatSDKStarted;
        public virtual string[] GetSupportedThirdType() { throw new NotImplementedException(); }
        public virtual void InitAppsflyer() { throw new NotImplementedException(); }
        public virtual void InitStatSDK() { throw new NotImplementedException(); }
        public virtual void InitOrActiviteAccountSDK() { throw new NotImplementedException(); }
        public virtual string GetHeadImageUrl() { throw new NotImplementedException(); }
        public virtual void TestLogin() { throw new NotImplementedException(); }
        public virtual bool Login(int platform = 0) { throw new NotImplementedException(); }
        public virtual void OnLoginSuccessful(string param) { throw new NotImplementedException(); }
        public virtual void OnLoginFail(string param) { throw new NotImplementedException(); }
        public virtual void SendRoleInfo(string service, string role, string grade) { throw new NotImplementedException(); }
        public virtual void OnSendRoleInfoSuccessful(string param) { throw new NotImplementedException(); }
        public virtual void OnSendRoleInfoFail(string param) { throw new NotImplementedException(); }
        public virtual void Pay(string amount, string productName) { throw new NotImplementedException(); }
        public virtual void OnPaySuccessful(string param) { throw new NotImplementedException(); }
        public virtual void OnPayFail(string param) { throw new NotImplementedException(); }
        public virtual void OnPayCancel(string param) { throw new NotImplementedException(); }
        public virtual void TrackingAliveTime(string userId, float time) { throw new NotImplementedException(); }
        public virtual void TrackingClickButton(string userId, string buttonName, int level) { throw new NotImplementedException(); }
        public virtual void TrackingPopupWindow(string userId, string view) { throw new NotImplementedException(); }
        public virtual void TrackingLevelAchievedEvent(string userId, int level) { throw new NotImplementedException(); }
        public virtual void TrackingEventLevelAchievedEvent(string userId, int level, int eventId) { throw new NotImplementedException(); }
        public virtual void TrackingScreenView(string screenName) { throw new NotImplementedException(); }
        public virtual void TrackingAdView(string userId, string adType, string currency, int eventId, string adScene) { throw new NotImplementedException(); }
        public virtual void TrackingBinding(string userId, string socialType) { throw new NotImplementedException(); }
        public virtual void TrackingShare(string userId, string description, int itemId = 0) { throw new NotImplementedException(); }
        public virtual void TrackingPurchaseEvent(IAPData data) { throw new NotImplementedException(); }
        public virtual void TrackingSubscription(string userId, IAPData data, int level) { throw new NotImplementedException(); }
        public virtual void TrackingRetentionEvent(string userId) { throw new NotImplementedException(); }
    }
}
