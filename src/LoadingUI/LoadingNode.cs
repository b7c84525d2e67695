/*
 * Runs the startup loading sequence as a per-frame state machine over the LoadingStep values.
 * Awake registers Update with the timers, a pause handler and a login-end listener, and Dispose
 * removes all three. Update starts the current step once, and after the step calls StepComplete it
 * moves on to the next value. Steps finish at once, from a coroutine or from the login event, so a
 * step that never calls StepComplete leaves loading waiting.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

namespace LoadingUI
{
	public class LoadingNode : GComponent
    {
		private LoadingStep _loadingStep;
		protected LoadingStep LoadingStep
        {
			get { return _loadingStep; }
			set {
				_loadingStep = value;
			}
        }

		/// <summary>
		/// Begin means the current step has not run yet, Waiting means it is running, and Complete
		/// means the next Update should advance.
		/// </summary>
		private LoadingStepStatus _loadingStatus;

		protected LoadingStepStatus LoadingStatus {
			get { return _loadingStatus; }
			set {
				_loadingStatus = value;
				
			}
		}

		public const string URL = "ui://qzw832siqqb0x";

		public LoadingAdapterNode adapterNode;

        public override void ConstructFromResource()
		{
			base.ConstructFromResource();
			Awake();

		}

		public override void Dispose()
		{
			onGObjectDestroy();
			base.Dispose();
		}

		public LoadingNode()
        {
         
        }

        void Awake()
        {
            Common.PropertyTestLog("Profile LoadingNode Awake ");
            // StepNone runs first and completes at once, so the real steps begin on the frames
            // after.
            LoadingStatus = LoadingStepStatus.LoadingStepBegin;
            LoadingStep = LoadingStep.StepNone;
            Timers.inst.AddUpdate(Update);

            
            Global.Instance.OnPause += OnApplicationPause;


			DataHandler<UserBaseDataHandler>.Instance.LoginEndEvent += this.OnLoginEnd;
        }

		private void OnLoginEnd()
        {
            // Login end only completes the login step; at any other step the event is ignored.
            if(_loadingStep == LoadingStep.StepLogin){
                StepComplete();
            }
		}

		void onGObjectDestroy()
		{
			DataHandler<UserBaseDataHandler>.Instance.LoginEndEvent -= this.OnLoginEnd;
			Timers.inst.Remove(Update);
            Global.Instance.OnPause -= OnApplicationPause;
		}

		protected override void OnUpdate()
        {
            base.OnUpdate();
        }

        public const string hasAgreePrivacyPolicyKey = "hasAgreePrivacyPolicy";

        /// <summary>
        /// Completes at once when guide skipping is off in config. Otherwise, if guides are
        /// unfinished and no SkipGuide flag is stored, an alert asks whether to skip. Both buttons
        /// store the flag so the question is not asked again, only the first marks every guide
        /// complete, and the step waits for a press.
        /// </summary>
        void CheckGuide()
        {
            if (!CommonConfig.canSkipGuide)
            {
                StepComplete();
                return;
            }

            bool skipGuide = Common.BoolFromUserDefaults("SkipGuide");
            if (!DataHandler<GuideDataHandler>.Instance.CheckAllGuideComplete() && !skipGuide)
            {
                CommonUI.SimpleAlertWindow optionWindow = new CommonUI.SimpleAlertWindow("测试跳过引导", "是否要跳过所有引导!", () => {
                    Common.SetBoolToUserDefaults(true, "SkipGuide");
                    DataHandler<GuideDataHandler>.Instance.TestCompleteAllGuide();
                    StepComplete();
                }, () => {
                    Common.SetBoolToUserDefaults(true, "SkipGuide");
                    StepComplete();
                });
                SingletonData<PopupManager>.Instance.ShowWindow(optionWindow);
            }
            else
            {
                StepComplete();
            }
        }
        void CheckFacebookFriends()
        {
           
            StepComplete();
        }

        void OnApplicationPause(bool pauseStatus)
        {
            if (pauseStatus)
            {
                // Pausing the application makes this node touchable again.
                this.touchable = true;
                Common.Log("激活按钮");
            }
        }

        void StepComplete()
        {
            // Complete lets the next Update advance; a stored user hash id is also shown on the
            // adapter label.
            LoadingStatus = LoadingStepStatus.LoadingStepComplete;
            if(Common.StringFromUserDefaults("userHashId") != string.Empty)
            {
                adapterNode.userIdLabel.text = Common.StringFromUserDefaults("userHashId");
            }
            
        }

        void StepIn()
        {
            LoadingStatus = LoadingStepStatus.LoadingStepBegin;
            // Adding one means the declared order of the LoadingStep values is the step order.
            LoadingStep = LoadingStep + 1;
        }

        void DoLoadingStep()
        {
            Common.PropertyTestLog("Profile LoadingNode DoLoadingStep step: " + _loadingStep.ToString());
            // ReplaceGameScene loads the home scene without completing, and StepFinish does
            // nothing, so the sequence rests in Waiting at either.
            switch (_loadingStep)
            {
                case LoadingStep.StepNone:
                    StepComplete();
                    break;

                case LoadingStep.StepInitSDK:
                    InitSDK();
                    break;

                case LoadingStep.StepLoadInitAsset:
                    LoadInitAsset();
                    break;

                case LoadingStep.StepShowLabel:
                    ShowLabel();
                    break;

				case LoadingStep.StepCheckLocalData:
					CheckLocalData();
					break;

				case LoadingStep.StepLogin:
					UserLogin();
					break;

				case LoadingStep.StepCheckGuide:
                    CheckGuide();
					break;

                case LoadingStep.StepCheckFacebookFriends:
                    CheckFacebookFriends();
                    break;

                case LoadingStep.StepInitScene:
                    StepComplete();
					break;

				case LoadingStep.StepReplaceScene:
					ReplaceGameScene();
					break;

                case LoadingStep.StepFinish:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Sets server URLs, frees unused assets, wakes the settings, starts the stat SDK init that
        /// CorReloadConfig later waits for, instantiates the TrashManObject prefab, starts the
        /// settings and applies screen scaling, then completes.
        /// </summary>
        void InitSDK()
        {
            CommonConfig.InitServerUrl();

            Common.PropertyTestLog("Profile InitSDK");


            Resources.UnloadUnusedAssets();

			Common.PropertyTestLog("Profile UnloadUnusedAssets ");

           
            SingletonData<SettingManager>.Instance.Awake();

            Common.PropertyTestLog("Profile SettingManager Awake");


            GameSDK.ChannelManager.Instance.InitStatSDK();
            Common.PropertyTestLog("Profile ChannelManager InitStatSDK ");



            Transform trashMan = SingletonData<FileUtils>.Instance.LoadFromFile<Transform>("TrashManObject.prefab");

            GameObject trashManObject = UnityEngine.Object.Instantiate(trashMan).gameObject;

            TrashMan trashManComponent = trashManObject.GetComponent<TrashMan>();

            Common.PropertyTestLog("Profile trashMan " + trashManComponent);
					

			SingletonData<SettingManager>.Instance.Start();

            Common.PropertyTestLog("Profile SettingManager Start ");


            Global.Instance.SetFullScreenSaScale();

            Global.Instance.adapterIPhoneX();

            StepComplete();
        }


        void LoadInitAsset()
        {
            
            SingletonData<SettingManager>.Instance.AddCommonPackage();

            Global.Instance.CreateNetworkLoadingNode();
			Common.PropertyTestLog("Profile LoadingController CreateNetworkLoadingNode ");

			Global.Instance.CreateLocusAnimationNode();
			Common.PropertyTestLog("Profile LoadingController CreatLocusAnimationNode ");


            StepComplete();
        }

      
        void ShowLabel()
        {
            // Prefixes the application version with v.
            this.adapterNode.versionLabel.text = string.Format("v{0}", Application.version);;
            changeTipsLabel();

            Common.PropertyTestLog("Profile LoadingNode changeTipsLabel ");


            StepComplete();
        }
        
        void CheckLocalData()
        {
            CoroutineUtils.Instance.StartCoroutine(CorReloadConfig());
		}

		/// <summary>
		/// Loads the module manager config and waits frame by frame until it reports loaded. It
		/// then loads each module config one at a time, waiting for each before the next, and
		/// finally waits for the stat SDK to start. A config that never reports loaded holds
		/// loading at this step.
		/// </summary>
		protected System.Collections.IEnumerator CorReloadConfig()
		{
			ConfigHandler<ModuleManager>.Instance.LoadConfig();

			while (!ConfigHandler<ModuleManager>.Instance.configLoaded)
			{
				yield return null;
			}

			List<IConfigHandler> configHandlers = DictionaryConvert.getValuesList(ConfigHandler<ModuleManager>.Instance.moduleConfigs);
			int count = configHandlers.Count;
			int index = 0;
			while (index < count)
			{
				IConfigHandler item = configHandlers[index];
				index++;
				Debug.Log("item loadConfig: " + item);
				item.LoadConfig();

				while (!item.configLoaded)
				{
					yield return null;
				}
			}

			while (!GameSDK.ChannelManager.isStatSDKStarted)
				{
					yield return null;
				}

				StepComplete();
			}

		void UserLogin()
		{
			DataHandler<UserBaseDataHandler>.Instance.LoginStart();
		}

		void ReplaceGameScene()
        {
			Global.Instance.LoadNewScene(SceneName.HomeScene);
        }

        void Update(object param)
        {
            // Waiting is set before DoLoadingStep, so a synchronous step overwrites it with
            // Complete and the advance comes next frame. Each step takes at least two frames, one
            // to run and one to move on.
            if (_loadingStatus == LoadingStepStatus.LoadingStepComplete)
            {
                StepIn();
            }
            else if (_loadingStatus == LoadingStepStatus.LoadingStepBegin)
            {
                LoadingStatus = LoadingStepStatus.LoadingStepWaiting;
                DoLoadingStep();
            }
        }

        public const string DeleteVersionCode = "0.0.0";
        void changeTipsLabel()
        {
            

        }

        public static LoadingNode CreateInstance()
		{
			return (LoadingNode)UIPackage.CreateObject("LoadingUI", "LoadingNode");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 must be the adapter node holding the version and user id labels.
			adapterNode = (LoadingAdapterNode)GetChildAt(0);
		}
	}





	
}
