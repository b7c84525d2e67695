/*
 * Sends gameplay, ad, sharing, subscription and purchase events to AppsFlyer and Firebase
 * Analytics, also sends the level events to Facebook app events, and hands account login to a
 * Facebook manager. InitStatSDK starts an asynchronous Firebase dependency check, and the
 * continuation of that check sets the inherited isStatSDKStarted flag. Every Tracking method
 * returns without sending anything until that flag is true, so events raised before the check
 * completes are dropped. Each tracking method builds a string dictionary for AppsFlyer and, in
 * most methods, a matching list of Firebase parameters that reuse the af_ key names. The login,
 * role and pay callbacks only write their parameter to the Unity console.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Facebook.Unity;
using Firebase;
using Firebase.Analytics;
using GamePurchasing;
using UnityEngine;
using UnityEngine.Purchasing;

namespace GameSDK
{
    /// <summary>
    /// Overrides the ChannelManager hooks, using Facebook for accounts and AppsFlyer plus Firebase
    /// for analytics. It declares no instance fields of its own, so all shared state is the base
    /// class's isStatSDKStarted flag.
    /// </summary>
    public class ChannelManagerImpl : ChannelManager
    {
        private static string IOS_APPSFLYER_DEV_KEY = string.Empty;
        private static string ANDROID_APPSFLYER_DEV_KEY = string.Empty;
        public ChannelManagerImpl()
        {
        }

        /// <summary>
        /// Facebook is the only third-party type reported, which matches the FacebookManager used
        /// by Login and InitOrActiviteAccountSDK.
        /// </summary>
        public override String[] GetSupportedThirdType()
        {
            return new []{"facebook"};
        }

        public override void InitAppsflyer()
        {
        }

        /// <summary>
        /// After the Firebase check has finished, the guard makes a repeat call do nothing. The
        /// flag is only set inside the asynchronous continuation, so a second call made before the
        /// check completes starts another check.
        /// </summary>
        public override void InitStatSDK()
        {
            if (isStatSDKStarted)
            {
                return;
            }
            InitFirebaseAnalytics();
        }

        public override void InitOrActiviteAccountSDK()
        {
            // Account setup goes to the shared FacebookManager instance held by DataHandler.
            DataHandler<FacebookManager>.Instance.InitOrActivate();
        }
        

        public override string GetHeadImageUrl()
        {
            return null;
        }

        public override void TestLogin()
        {
        
        }

        /// <summary>
        /// The platform argument is ignored. The method returns true once the Facebook login has
        /// been requested, so the returned value does not reflect whether the login later succeeds.
        /// </summary>
        public override bool Login(int platform = (int)OutFacebookPlatform.None)
        {
            DataHandler<FacebookManager>.Instance.Login();
            return true;
        }
        
        
        public override void OnLoginSuccessful(string param)
        {
            Debug.Log("login successful " + param);
        }
        

        public override void OnLoginFail(string param)
        {
            Debug.Log("login fail " + param); 
        }

        public override void SendRoleInfo(string service, string role, string grade)
        {
        
        }
        

        public override void OnSendRoleInfoSuccessful(string param)
        {
            Debug.Log("sendRoleInfo successful " + param);
        }

        public override void OnSendRoleInfoFail(string param)
        {
            Debug.Log("sendRoleInfo fail " + param);
        }

        public override void Pay(string amount, string productName)
        {
        
        }
        
        public override void OnPaySuccessful(string param)
        {
            Debug.Log("doPay successful " + param);
        }
        
        public override void OnPayFail(string param)
        {
            Debug.Log("doPay fail " + param);
        }

        public override void OnPayCancel(string param)
        {
            Debug.Log("doPay cancel " + param);
        }

        
        /// <summary>
        /// For AppsFlyer, time.ToString() formats the float with the device's current culture, so
        /// 12.5 becomes "12,5" on a comma-decimal device. Firebase receives the float value itself.
        /// </summary>
        public override void TrackingAliveTime(string userId, float time)
        {
            if (!isStatSDKStarted)
            {
                return;
            }
                
            //区分活跃时间 af/firebase
            string eventName = "af_alive_time";
            Dictionary<string, string> eventValue = new Dictionary<string, string>();
            eventValue.Add("af_customer_user_id", userId);
            eventValue.Add("af_time", time.ToString());
            // AppsFlyer and Firebase get the same event name and the same key names, so events
            // from both can be matched by key.
            AppsFlyer.trackRichEvent(eventName, eventValue);
            FirebaseAnalytics.LogEvent("af_alive_time",
                new Parameter("af_customer_user_id", userId),
                new Parameter("af_time", time));
            
        }


        public override void TrackingClickButton(string userId, string buttonName, int level)
        {  
            if (!isStatSDKStarted)
            {
                return;
            }
            
            string eventName = "af_click_button";
            Dictionary<string, string> eventValue = new Dictionary<string, string>();
            eventValue.Add("af_customer_user_id", userId);
            eventValue.Add("af_button_name", buttonName);
            // Level is turned into text through ObjectConvert for the string-only AppsFlyer
            // dictionary. Firebase gets the int under its standard level parameter instead of
            // af_level.
            eventValue.Add("af_level", ObjectConvert.toString(level));
            AppsFlyer.trackRichEvent(eventName, eventValue);
            FirebaseAnalytics.LogEvent("af_click_button",
                new Parameter("af_customer_user_id", userId),
                new Parameter("af_button_name", buttonName),
                new Parameter(FirebaseAnalytics.ParameterLevel, level));

        }

        public override void TrackingPopupWindow(string userId, string view)
        {
            if (!isStatSDKStarted)
            {
                return;
            }
            
            string eventName = "af_popup";
            Dictionary<string, string> eventValue = new Dictionary<string, string>();
            eventValue.Add("af_customer_user_id", userId);
            eventValue.Add("af_view", view);
            AppsFlyer.trackRichEvent(eventName, eventValue);
            // Both SDKs receive the view name as text under af_view.
            FirebaseAnalytics.LogEvent("af_popup",
                new Parameter("af_customer_user_id", userId),
                new Parameter("af_view", view));
        }
        
        /// <summary>
        /// Fans out to three outputs: af_level_achieved to AppsFlyer, Firebase's predefined
        /// level-up event, and Facebook's fb_mobile_level_achieved with the level under fb_level.
        /// The two brace blocks only scope their local variables.
        /// </summary>
        public override void TrackingLevelAchievedEvent(string userId, int level)
        {
            if (!isStatSDKStarted)
            {
                return;
            }
            
            {
                //区分 af/firebase
                string eventName = "af_level_achieved";
                Dictionary<string, string> eventValue = new Dictionary<string, string>();
                eventValue.Add("af_customer_user_id", userId);
                eventValue.Add("af_level", ObjectConvert.toString(level));

                AppsFlyer.trackRichEvent(eventName, eventValue);
                FirebaseAnalytics.LogEvent(FirebaseAnalytics.EventLevelUp,
                    new Parameter("af_customer_user_id", userId),
                    new Parameter(FirebaseAnalytics.ParameterLevel, level));

            }
            
            {
                // Facebook takes an object dictionary, so the level stays an int here rather than
                // being turned into text.
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic["fb_level"] = level;
                FB.LogAppEvent("fb_mobile_level_achieved", parameters: dic);
            }
        }


        //额外的一个自定义通知事件
        public override void TrackingEventLevelAchievedEvent(string userId, int level, int eventId)
        {
            // Follows the same three-destination pattern as TrackingLevelAchievedEvent and adds
            // eventId to each payload. Unlike that method, the Firebase and Facebook events both
            // use the custom af_event_level_achieved name rather than a predefined one.
            if (!isStatSDKStarted)
            {
                return;
            }
            
            {
                //区分 af/firebase
                string eventName = "af_event_level_achieved";
                Dictionary<string, string> eventValue = new Dictionary<string, string>();
                eventValue.Add("af_customer_user_id", userId);
                eventValue.Add("af_level", ObjectConvert.toString(level));
                // AppsFlyer values must be strings, so eventId is converted here, while Firebase
                // and Facebook receive it as an int.
                eventValue.Add("af_event_id", ObjectConvert.toString(eventId));

                AppsFlyer.trackRichEvent(eventName, eventValue);
                FirebaseAnalytics.LogEvent("af_event_level_achieved",
                    new Parameter("af_customer_user_id", userId),
                    new Parameter(FirebaseAnalytics.ParameterLevel, level),
                    new Parameter("af_event_id", eventId));

            }
            
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic["fb_level"] = level;
                dic["af_event_id"]= eventId;
                FB.LogAppEvent("af_event_level_achieved", parameters: dic);
            }
        }

        public override void TrackingScreenView(string screenName)
        {
            if (!isStatSDKStarted)
            {
                return;
            }
            
            // 本来这个方法的意思只是单纯跟踪界面显示，这里为了方便就同时跟踪界面名了
            string eventName = "screen_view";
            Dictionary<string, string> eventValue = new Dictionary<string, string>();
            eventValue.Add("screen_name", screenName);

            // AppsFlyer gets a screen_view event that carries the name. Firebase only has its
            // current screen set, with screenName passed as both the screen name and the screen
            // class.
            AppsFlyer.trackRichEvent(eventName, eventValue);
            FirebaseAnalytics.SetCurrentScreen(screenName, screenName);
        }

        /// <summary>
        /// All five values go to AppsFlyer as text. Firebase receives currency under its standard
        /// currency parameter and eventId as an int.
        /// </summary>
        public override void TrackingAdView(string userId, string adType, string currency, int eventId, string adScene)
        {
            if (!isStatSDKStarted)
            {
                return;
            }
            
            string eventName = "af_ad_view";
            Dictionary<string, string> eventValue = new Dictionary<string, string>();
            eventValue.Add("af_customer_user_id", userId);
            eventValue.Add("af_adrev_ad_type", adType);
            eventValue.Add("af_currency", currency);
            eventValue.Add("af_event_id", ObjectConvert.toString(eventId));
            eventValue.Add("af_ad_scene", adScene);
            AppsFlyer.trackRichEvent(eventName, eventValue);
            FirebaseAnalytics.LogEvent("af_ad_view",
                new Parameter("af_customer_user_id", userId),
                new Parameter("af_adrev_ad_type", adType),
                new Parameter(FirebaseAnalytics.ParameterCurrency, currency),
                new Parameter("af_event_id", eventId),
                new Parameter("af_ad_scene", adScene)); 
        }
        

        //绑定账号
        public override void TrackingBinding(string userId, string socialType)
        {
            if (!isStatSDKStarted)
            {
                return;
            }
                
            string eventName = "af_binding";
            Dictionary<string, string> eventValue = new Dictionary<string, string>();
            eventValue.Add("af_customer_user_id", userId);
            eventValue.Add("af_social_type", socialType);
            // The social type is passed through as given, under af_social_type, to both SDKs.
            AppsFlyer.trackRichEvent(eventName, eventValue);
            FirebaseAnalytics.LogEvent("af_binding",
                new Parameter("af_customer_user_id", userId),
                new Parameter("af_social_type", socialType)); 
        }
        

        /// <summary>
        /// itemId defaults to 0 and is sent only to Firebase, as its item id parameter, while
        /// description becomes Firebase's content type. AppsFlyer gets only the user id and the
        /// description.
        /// </summary>
        public override void TrackingShare(string userId, string description, int itemId = 0)
        {
            if (!isStatSDKStarted)
            {
                return;
            }
            
            string eventName = "af_share";
            Dictionary<string, string> eventValue = new Dictionary<string, string>();
            eventValue.Add("af_customer_user_id", userId);
            eventValue.Add("af_description", description);

            AppsFlyer.trackRichEvent(eventName, eventValue);
            FirebaseAnalytics.LogEvent(FirebaseAnalytics.EventShare,
                new Parameter("af_customer_user_id", userId),
                new Parameter(FirebaseAnalytics.ParameterContentType, description),
                new Parameter(FirebaseAnalytics.ParameterItemId, itemId));

        }
        
        
        /// <summary>
        /// 游戏内购
        /// </summary>
        /// <param name="data"></param>
        public override void TrackingPurchaseEvent(IAPData data)
        {
            // Purchases are sent only to AppsFlyer, identified by the store product id and
            // transaction id. No user id and no Firebase event are included.
            if (!isStatSDKStarted)
            {
                return;
            }

            string eventName = "af_purchase";
            Dictionary<string, string> eventValue = new Dictionary<string, string>();
            eventValue.Add("af_content_id", data.storeProductID);
            eventValue.Add("af_receipt_id", data.transactionID);
            // Two decimals with a point whatever the device's culture, e.g. 4.99 becomes "4.99", 10
            // becomes "10.00" and 0.99 becomes "0.99".
            eventValue.Add("af_revenue", data.price.ToString("0.00", CultureInfo.InvariantCulture));
            eventValue.Add("af_currency", data.currency);
            AppsFlyer.trackRichEvent(eventName, eventValue);

        }

        public override void TrackingSubscription(string userId, IAPData data, int level)
        {
            if (!isStatSDKStarted)
            {
                return;
            }

            // isFreeTrial is true only when data.isFreeTrial equals Result.True; any other Result
            // value counts as not a free trial. The resulting bool is sent as text through
            // ObjectConvert.
            bool isFreeTrial = data.isFreeTrial == Result.True;
            string eventName = "af_subscribe";
            Dictionary<string, string> eventValue = new Dictionary<string, string>();
            eventValue.Add("af_customer_user_id", userId);
            // Uses the same invariant two-decimal revenue format as TrackingPurchaseEvent, so 9.5
            // becomes "9.50".
            eventValue.Add("af_revenue", data.price.ToString("0.00", CultureInfo.InvariantCulture));
            eventValue.Add("af_currency", data.currency);
            eventValue.Add("af_level", ObjectConvert.toString(level));
            eventValue.Add("af_is_free_trial", ObjectConvert.toString(isFreeTrial));
            AppsFlyer.trackRichEvent(eventName, eventValue);
            // Firebase receives the price as that same invariant string under its standard value
            // parameter, not as a number. The free-trial flag is also sent as text.
            FirebaseAnalytics.LogEvent( "af_subscribe",
                new Parameter("af_customer_user_id", userId),
                new Parameter(FirebaseAnalytics.ParameterValue, data.price.ToString("0.00", CultureInfo.InvariantCulture)),
                new Parameter(FirebaseAnalytics.ParameterCurrency, data.currency),
                new Parameter(FirebaseAnalytics.ParameterLevel, level),
                new Parameter("af_is_free_trial", ObjectConvert.toString(isFreeTrial)));

        }
        

        /// <summary>
        /// No event is sent here. The user id is registered with AppsFlyer and Firebase so that
        /// later events from both SDKs carry it.
        /// </summary>
        public override void TrackingRetentionEvent(string userId)
        {
            if (!isStatSDKStarted)
            {
                return;
            }
            
            //开始游戏也是个渠道归因
            AppsFlyer.setCustomerUserID(userId);
            FirebaseAnalytics.SetUserId(userId);
        }
        #region for useful function

        /// <summary>
        /// Runs Firebase's CheckAndFixDependenciesAsync and handles the outcome in a continuation.
        /// When every dependency is available, Firebase's own logging is reduced to errors;
        /// otherwise the returned status is logged as an error.
        /// </summary>
        void InitFirebaseAnalytics()
        {
            //google
            // [START check_dependencies]
            FirebaseApp.CheckAndFixDependenciesAsync().ContinueWith(task => {
                // If the task faulted, reading Result throws inside the continuation before the
                // next line runs, so isStatSDKStarted stays false and every Tracking method keeps
                // returning early.
                var dependencyStatus = task.Result;
                // The flag is set before the status is examined, so tracking is enabled whenever
                // the check returns a status, including when dependencies could not be resolved.
                isStatSDKStarted = true;
                if (dependencyStatus == DependencyStatus.Available) {
                    FirebaseApp.LogLevel = LogLevel.Error;
                } else {
                    Debug.LogError(
                        String.Format("Could not resolve all Firebase dependencies: {0}", dependencyStatus));
                    // Firebase Unity SDK is not safe to use here.
                }
            });
#pragma warning restore 0618
        }
        #endregion
        
    }
}
