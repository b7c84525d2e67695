/*
 * Drives the main education screen. Awake starts notifications, object stacks, data, UI marks,
 * rules, units and buttons in that order, then registers GameUpdate as a per-frame timer. Each
 * frame ticks the data, units and rules and advances status. A status change notifies ruleMgr and
 * runs the matching phase hook, so ruleMgr must exist before the first status set. OnDestroy stops
 * the same parts once, guarded by the Over status. The static Instance refers to the live node.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FairyGUI;
using FairyGUI.Utils;

namespace EducationUI
{

	public class EducationNode : GComponent
	{
		/// <summary>
		/// Set in Awake and cleared in OnDestroy only when it still refers to this node.
		/// </summary>
		public static EducationNode Instance;
		
		/// <summary>
		/// One stack per GObjectStack slot, indexed 0 to Max-1.
		/// </summary>
		private Stack<GObject>[] _gObjectStacks;
		
		private GameStatus _status;
		
		//ui等待刷新缓存
		private Dictionary<int, int> _uiCounts;

		/// <summary>
		/// startUI replaces this with the localized text for its own key.
		/// </summary>
		public static string GoldShowString = "$ {0}";
		
		public GButton settingBtn;
		public GButton testButton;

		public RightBtnNodes rightBtnList;

		public RightBtnNodes liftBtnList;

		
		public GComponent locusAnimationNode;
		
		public const string URL = "ui://i5c3g3lsgwnt0";
		//private（按钮相关）
		private void startButton()
		{
			// The test button is hidden unless the test tool is enabled, and its handler checks
			// the same flag again.
			testButton.onClick.Add(testBtnEvent);
			testButton.visible = CommonConfig.supportTestTool;
			settingBtn.onClick.Add(settingBtnEvent);
		}

		private void stopButton()
		{
		}
		
		private void settingBtnEvent()
		{
			SettingWindow window = new SettingWindow();
			SingletonData<PopupManager>.Instance.ShowWindow(window);
		}

		private void testBtnEvent()
		{
			if(CommonConfig.supportTestTool){
            TestWindow window = new TestWindow();
            SingletonData<PopupManager>.Instance.ShowWindow(window);
			}
		}
		public EducationData mainData { get; private set; }

		//private（数据相关）
		private void startData()
		{
			// Handlers attach after preload; preloadOver runs near the end of Awake, once rules,
			// units and buttons exist.
			mainData = new EducationData();
			mainData.mainNode = this;
			mainData.preload();
			mainData.changeResourceEvent += onChangeResource;
			mainData.changeUserDataEvent += onChangeUserData;
			mainData.changeLevelEvent += onChangeLevelEvent;
			mainData.expireChangeEvent += onExpireChangeEvent;
			mainData.expireOverEvent += onExpireOverEvent;
		}

		private void startDataOver()
		{
			mainData.preloadOver(SingletonData<SettingManager>.Instance.firstLogin);
		}

		private void stopData()
		{
			mainData.stop();
		}

		/// <summary>
		/// Only ids 1 and 2 mark the gold and gem UI; other ids are ignored.
		/// </summary>
		private void onChangeResource(int id)
		{
			if (id == 1)
			{
				updateResourceGoldUI();
			}
			else if (id == 2)
			{
				updateResourceGemUI();
			}
		}

		private void onChangeUserData()
		{
			updateLvUI();
		}
		
		private void onChangeLevelEvent(int level)
		{
			
		}
		
		private void onExpireChangeEvent(ResourceMultipleData multipleData)
		{
		}
		
		private void onExpireOverEvent(ResourceMultipleData multipleData)
		{
		}

		public void startEntrance()
		{
			SingletonData<PopupManager>.Instance.TriggerPopupOption(true);
		}

		public override void ConstructFromResource()
		{
			base.ConstructFromResource();
			Common.PropertyTestLog("Profile EducationNode base ConstructFromResource ");
			Awake();
		}

		public override void Dispose()
		{
			Debug.Log("EducationNode Dispose");
			base.Dispose();
		}

		private void Awake()
		{
			// Instance is set first so the parts started below can reach this node.
			Instance = this;
			Global.Instance.OnFocus += OnApplicationFocus;
			this.onAddedToStage.Add(AddedToStage);
			this.onRemovedFromStage.Add(RemovedFromStage);
			
			//通知
			startNotification();
			
			//缓存
			startStack();

			//数据
			startData();
			
			//界面
			startUI();
			
			//规则
			startRule();
			
			//角色
			startUnit();
			
			//自身按钮
			startButton();
			
			startDataOver();

			// Setting Prepare goes through the status setter, which calls ruleMgr and so depends
			// on startRule having run.
			status = GameStatus.Prepare;

			Timers.inst.AddUpdate(GameUpdate);
			
		}

		public void start()
		{
			startEntrance();
		}

		private void AddedToStage()
		{
			
			Debug.Log("AddedToStage");
			// On a first login, notification registration happens only while a bool stored in user
			// defaults is unset, while HandleLogin runs on every stage add; checkPopup runs on
			// every add.
			if (SingletonData<SettingManager>.Instance.firstLogin)
			{
				string key = "RegisterNotifcation";
				bool registered =Common.BoolFromUserDefaults(key);
				if (!registered)
				{
					SingletonData<NotificationManager>.Instance.Register();
					Common.SetBoolToUserDefaults(true, key);
				}
				SingletonData<NotificationManager>.Instance.HandleLogin();
				
			}
			
			mainData.checkPopup();
		}
		
		private void RemovedFromStage()
		{
			
		}

		/// <summary>
		/// Repeat calls return early once status is Over. Setting Over first lets ruleMgr and
		/// overGame see the final status before stopRule and the other stops run.
		/// </summary>
		public void OnDestroy()
		{
			if (status == GameStatus.Over)
			{
				return;
			}

			Timers.inst.Remove(GameUpdate);
			status = GameStatus.Over;

			//界面
			stopUI();
			
			//自身按钮
			stopButton();

			//角色
			stopUnit();
			
			//规则
			stopRule();

			//数据
			stopData();
			
			//通知
			stopNotification();
			
			//缓存
			stopStack();

			this.onAddedToStage.Remove(AddedToStage);
			this.onRemovedFromStage.Remove(RemovedFromStage);
			Global.Instance.OnFocus -= OnApplicationFocus;
			
			if (Instance == this) Instance = null;
			
			Debug.Log("EducationNode OnDestroy");
		}

		//private（SFX相关）
		private void playShopSFX()
		{
			SoundManager.playSFX(CommonDefine.ShopBGMSFX, 1f);
		}
		
		/// <summary>
		/// Losing focus schedules the login notification when notifications are allowed; regaining
		/// focus does nothing.
		/// </summary>
		private void OnApplicationFocus(bool focusStatus)
		{
			if (!focusStatus)
			{
				if (SingletonData<NotificationManager>.Instance.GetNotificationsAllowed())
				{
					SingletonData<NotificationManager>.Instance.ScheduleLogin();
				}
			}
		}

		//通知（Notification）

		public GameLib.NotificationCenter.NotificationCenter noticeCenter
		{
			get { return GameLib.NotificationCenter.NotificationCenter.Default; }
		}

		/// <summary>
		/// Width above which notice text switches to wrapping at this width.
		/// </summary>
		static float NotificationInfoW = 1238;
		
		//异常通知
		private void startNotification()
		{
			// A reward retry timeout shows the localized ADS_NOT_PLAY message.
			noticeCenter.Register("AgainRequestRewardTimeOut",this,(msg)=>
			{
				showNoticeInformationNodeByErrorCode(ServerErrorCode.ADS_NOT_PLAY);
			});
			
			noticeCenter.Register("UpdateSubscriptionExpireTime",this,(msg)=>
			{
			});
		}

		private void stopNotification()
		{
			// Removes every registration for this node, then removes the two named ones
			// explicitly.
			noticeCenter.RemoveRegister(this);
			GameLib.NotificationCenter.NotificationCenter.Default.RemoveRegister("AgainRequestRewardTimeOut", this);
			GameLib.NotificationCenter.NotificationCenter.Default.RemoveRegister("UpdateSubscriptionExpireTime", this);
		}

		public void showNoticeInformationNodeByErrorCode(ServerErrorCode errorCode, bool post = false)
		{
			if (errorCode == ServerErrorCode.NONE)
			{
				return;
			}

			// The message key is the prefix plus the code's integer value; a code of 5 reads key
			// "ServerErrorKey5".
			string errorKey = "ServerErrorKey" + ObjectConvert.toInt(errorCode);
			
			showNoticeInformationNodeByString(Common.LocalizedStringForKey(errorKey), post);
		}
		
		/// <summary>
		/// Builds a notice on the root that removes itself. The text first lays out at its natural
		/// size; if that is wider than NotificationInfoW, the label is fixed to that width and
		/// grows in height instead. The node takes the info size, ignores touches and is removed
		/// when playAni completes, posting the guide notification if post is set.
		/// </summary>
		public void showNoticeInformationNodeByString(string title, bool post = false)
		{
			NoticeInformationNode node = NoticeInformationNode.CreateInstance();
			GRoot.inst.AddChild(node);
			node.Center();
			node.infoNode.titleLabel.autoSize = AutoSizeType.Both;
			node.infoNode.titleLabel.text = title;
			node.playAni.invalidateBatchingEveryFrame = true; 
			node.touchable = false;
			Common.ChangeGraphicsLayer(node.displayObject, "30");
			
			if (node.infoNode.actualWidth > NotificationInfoW)
			{
				node.infoNode.titleLabel.autoSize = AutoSizeType.Height;
				node.infoNode.titleLabel.width = NotificationInfoW;
				node.infoNode.titleLabel.text = title;
			}
			node.SetSize(node.infoNode.actualWidth,node.infoNode.actualHeight);
			node.playAni.Play(new PlayCompleteCallback(()=>
			{
				// The node may already be detached or disposed when the animation ends.
				if (node.parent != null && node.displayObject !=null)
				{
					GRoot.inst.RemoveChild(node, true);
				}
				if (post)
				{
					GameLib.NotificationCenter.NotificationCenter.Default.Post("Guide8CheckNotification");
				}
			}));
		}

		public RuleManager ruleMgr { get; private set; }
		//核心规则

		private void startRule()
		{
			ruleMgr = new RuleManager();
			ruleMgr.mainNode = this;
			
			string[] rules = new string[0];
			
			foreach (string s in rules)
			{
				// Each rule name is resolved to a type, instantiated through DataUtils and added
				// to ruleMgr.
				Type type = DataUtils.getType(s);
				Rule rule = SingletonData<DataUtils>.Instance.getSkillActivator<Rule>(type, null);
				ruleMgr.addRule(rule);
			}
		}
		
		private void stopRule()
		{
			ruleMgr.stop();
		}
		
		
		
		private void startStack()
		{
			_gObjectStacks = new Stack<GObject>[GObjectStack.Max];
			for (int i = 0; i < GObjectStack.Max; i++)
			{
				_gObjectStacks[i] = new Stack<GObject>();
			}
		}

		private void stopStack()
		{
			// Disposes every cached object as well as emptying the stacks.
			foreach (Stack<GObject> stack in _gObjectStacks)
			{
				foreach (GObject o in stack)
				{
					o.Dispose();
				}
				stack.Clear();
			}
		}

		public void pushFoodNode(GObject foodNode)
		{
			pushGObject(foodNode, GObjectStack.FoodNode);
		}
		
		public void pushFoodCircleNode(GObject foodNode)
		{
			pushGObject(foodNode, GObjectStack.FoodCircleNode);
		}

		/// <summary>
		/// Disposed objects are dropped. Live ones are pushed onto the stack at index, which must
		/// be below GObjectStack.Max, and their transform moves under the global game object when
		/// it exists.
		/// </summary>
		public void pushGObject(GObject o, int index)
		{
			if (o.isDisposed || o.displayObject.isDisposed)
			{
				return;
			}
			
			Stack<GObject> stack = _gObjectStacks[index];
	    	stack.Push(o);
			if (Global.Instance.gameObject != null)
			{
				FairyGUI.Utils.ToolSet.SetParent(o.displayObject.cachedTransform, Global.Instance.gameObject.transform);
			}
		}

		public Stack<GObject> getStack(int index)
		{
			return _gObjectStacks[index];
		}
		
		//public （游戏流程相关）
		
		//状态
		public GameStatus status 
		{
			get
			{
				return _status;
			}
			set
			{
				// Setting the same value again is ignored, so the hooks fire once per transition.
				if (_status == value)
				{
					return;
				}

				_status = value;
				ruleMgr.updateStatus(_status);
				
				if (_status == GameStatus.Start)
				{
					startGame();
				}
				else if (_status == GameStatus.Progress)
				{
					progressGame();
				}
				else if (_status == GameStatus.Stop)
				{
					stopGame();
				}
				else if (_status == GameStatus.Over)
				{
					overGame();
				}
			}
		}

		private void startGame()
		{
			
		}

		private void progressGame()
		{
		}
		
		private void stopGame()
		{

		}

		private void overGame()
		{
			
		}

		private void battleBegin()
		{
			status = GameStatus.Start;
		}
		
		//update
		private void GameUpdate(object param = null)
		{
			// update runs before lateUpdate, so UI marks added during update are consumed in this
			// frame's lateUpdateUI.
			float dt = Time.deltaTime;
			update(dt);
			lateUpdate(dt);
		}

		private void update(float dt)
		{
			mainData.update(dt);
			unitMgr.update(dt);
			ruleMgr.update(dt);
			
			// Phase chain: the first frame in Prepare sets Start, and the next frame in Start sets
			// Progress, which then stays until status is set again.
			if (_status == GameStatus.Prepare)
			{
				battleBegin();
			}
			else if (_status == GameStatus.Start)
			{
				startUpdate(dt);
			}
			else if (_status == GameStatus.Progress)
			{
				progressUpdate(dt);
			}
			else if (_status == GameStatus.Stop)
			{
				stopUpdate(dt);
			}
			else if (_status == GameStatus.Over)
			{
				overUpdate(dt);
			}
		}

		private void lateUpdate(float dt)
		{
			mainData.lateUpdate(dt);
			lateUpdateUI(dt);
		}

		private void startUpdate(float dt)
		{
			status = GameStatus.Progress;
		}

		private void progressUpdate(float dt)
		{
		}
		
		private void stopUpdate(float dt)
		{
		}

		private void overUpdate(float dt)
		{
		}

		//Private （界面相关）

		private void startUI()
		{			
			Global.Instance.UpdateLoadingNodeView();
			GoldShowString = Common.LocalizedStringForKey("$ {0}");
			
			// Pending UI refresh marks keyed by EduUI id; every value stored is 1, so repeated
			// marks collapse into one entry.
			_uiCounts = new Dictionary<int, int>();
			updateResourceGoldUI();
			updateResourceGemUI();
			updateOutputUI();
			updateLvUI();
			updateUserNameUI();
		}
		
		private void stopUI()
		{
			
		}

		private void lateUpdateUI(float dt)
		{
			//刷新
			if (_uiCounts.Count == 0)
			{
				return;
			}

			// Marks are consumed once per frame, after mainData.lateUpdate.
			_uiCounts.Clear();
		}

		private void addUpdateUI(int ui)
		{
			_uiCounts[ui] = 1;
		}
		
		public void updateOutputUI()
		{
			addUpdateUI(EduUI.Output);
		}
		
		public void updateResourceGoldUI()
		{
			addUpdateUI(EduUI.ResourceGold);
		}
		
		public void updateResourceGemUI()
		{
			addUpdateUI(EduUI.ResourceGem);
		}
		
		public void updateLvUI()
		{
			addUpdateUI(EduUI.Lv);
		}

		public void updateUserNameUI()
		{
			addUpdateUI(EduUI.ReloadName);
		}

		public UnitManager unitMgr { get; private set; }

		private void startUnit()
		{
			// Units are preloaded before the buttons start and before startDataOver.
			unitMgr = new UnitManager();
			unitMgr.mainNode = this;
			unitMgr.preloadUnit();
		}

		private void stopUnit()
		{
			unitMgr.stop();
		}
	
		
		public static new EducationNode CreateInstance()
		{
			return (EducationNode)UIPackage.CreateObject("EducationUI", "EducationNode");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			settingBtn = (GButton)this.GetChildAt(0);
			testButton = (GButton)this.GetChildAt(1);
			rightBtnList = (RightBtnNodes)this.GetChildAt(2);
			liftBtnList = (RightBtnNodes)this.GetChildAt(3);
			locusAnimationNode = (GComponent)this.GetChildAt(4);
		}
	}
	
	class GObjectStack
	{
		/// <summary>
		/// Slot indexes for _gObjectStacks; Max sizes the array and must exceed every slot.
		/// </summary>
		public static int FoodNode = 0;
		public static int FoodCircleNode = 1;
		public static int Max = 2;
	}
}
