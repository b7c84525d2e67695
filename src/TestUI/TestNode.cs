/*
 * A debug panel that lists test actions in a virtual list. Each _actions entry has a title shown
 * on its cell and an action string naming a method of this class. Clicking a cell maps it back to
 * its entry and passes that name to invokeMethod. Construction order matters: ConstructFromXML
 * assigns the child fields during base.ConstructFromResource, and only then does awake wire up and
 * fill the list.
 */
namespace TestUI
{
	using System;
	using System.Collections.Generic;
	using FairyGUI;
	using FairyGUI.Utils;
	using EducationUI;

	public class TestNode : GComponent
	{
		public EducationNode eduNode;
		/// <summary>
		/// Display order follows the order of this list, and each action value is the name of a
		/// method in this class.
		/// </summary>
		List<Dictionary<string, object>> _actions = new List<Dictionary<string, object>>()
		{
			new Dictionary<string, object>()
			{
				{ "title", "添加金币100000000" },
				{ "action", "testAddGold" }
			},
			new Dictionary<string, object>()
			{
				{ "title", "添加宝石100000000" },
				{ "action", "testAddGem" }
			},
			new Dictionary<string, object>()
			{
				{ "title", "重启游戏" },
				{ "action", "testReloadGame" }
			},
			new Dictionary<string, object>()
			{
				{ "title", "OfflineRewardWindow" },
				{ "action", "popupOfflineRewardWindow" }
			},
			new Dictionary<string, object>()
			{
				{ "title", "广告UI测试" },
				{ "action", "testUIAds"}
			},
			new Dictionary<string, object>()
			{
				{ "title", "测试数字转化" },
				{ "action", "testNumberChange" }
			},
			new Dictionary<string, object>()
			{
				{ "title", "评价提醒" },
				{ "action", "testPopupRateWindow" }
			}
		};

		public GGraph background;
		public TestMAdapterNode adapterNode;
		public const string URL = "ui://szy81fhdqqb0g";

		public override void ConstructFromResource()
		{
			base.ConstructFromResource();

			this.awake();
		}

		public override void Dispose()
		{
			this.onGObjectDestroy();
			base.Dispose();
		}

		private void awake()
		{
			this.adapterNode.list.itemRenderer = this.listItemRenderer;
			// Virtual mode reuses cell objects, which is why the renderer and the click handler
			// below account for recycling.
			this.adapterNode.list.SetVirtual();

			this.reload();
		}

		private void onGObjectDestroy()
		{
		}

		private void reload()
		{
			this.adapterNode.versionLabel.text = String.Format("Application version {0}", UnityEngine.Application.version);
			// Setting numItems makes the list call listItemRenderer for the visible rows.
			this.adapterNode.list.numItems = this._actions.Count;
		}

		private void listItemRenderer(int index, GObject obj)
		{
			Dictionary<string, object> info = this._actions.objectValue<Dictionary<string, object>>(index);
			var cell = obj as TestCellNode;
			cell.title = info.stringValue("title");
			// Removing before adding keeps a recycled cell from collecting one handler per render,
			// which would run the action several times per click.
			cell.onClick.Remove(this.DispatchTouchEvent);
			cell.onClick.Add(this.DispatchTouchEvent);
		}

		private void DispatchTouchEvent(EventContext context)
		{
			var button = context.sender as GButton;
			// The child index is the on-screen slot, not the entry, and ChildIndexToItemIndex
			// converts it. For example, after scrolling, the first visible child may be entry 3.
			int index = this.adapterNode.list.ChildIndexToItemIndex(this.adapterNode.list.GetChildIndex(button));
			Dictionary<string, object> info = this._actions[index];
			string action = info.stringValue("action");
			this.invokeMethod(action, null);
		}

		private void testAddGold()
		{
			var mainData = EducationNode.Instance.mainData;
			mainData.addGold(100000000, false);
		}

		private void testAddGem()
		{
			var mainData = EducationNode.Instance.mainData;
			mainData.addGem(100000000);
		}

		private void IAPValidatingHandler(GameHTTP.HTTPRequest request, GameHTTP.HTTPMessage response)
		{

		}

		private void triggerWarning()
		{
			TapticEngine.TriggerWarning();
		}

		private void triggerError()
		{
			TapticEngine.TriggerError();
		}

		private void triggerSuccess()
		{
			TapticEngine.TriggerSuccess();
		}

		private void triggerLight()
		{
			TapticEngine.TriggerLight();
		}

		private void triggerMedium()
		{
			TapticEngine.TriggerMedium();
		}

		private void triggerHeavy()
		{
			TapticEngine.TriggerHeavy();
		}

		private void triggerSelectionChange()
		{
			TapticEngine.TriggerSelectionChange();
		}

		private void testReloadGame()
		{
			// Drops the stored database, reloads game data and clears cached settings before
			// returning to the loading scene.
			ConfigHandler<ModuleManager>.Instance.DropDB();
			ConfigHandler<ModuleManager>.Instance.ReloadGameData();
			SingletonData<SettingManager>.Instance.CleanCacheData();
			SingletonData<PopupManager>.Instance.ReloadLoadingScene();
		}

		private void testNumberChange()
		{
			var numbers = new List<string> { "1000", "9999", "10000", "99999", "100000", "999999", "1000000", "9999999", "10000000", "99999999", "100000000", "999999999", "1000000000", "9999999999", "10000000000", "99999999999", "100000000000", "999999999999", "1000000000000", "9999999999999", "12345678901234567890123456890", "1234567890123456789012345689012345678901234567890123456890123456789012345678901234568901234567890123456789012345689012345678901234567890123456890123456789012345678901234568901234567890123456789012345689012345678901234567890123456890" };
			foreach (var num in numbers)
			{
				// Logs each sample string next to its toMPString result, from four digits up to
				// very long inputs.
				UnityEngine.Debug.Log(String.Format("number {0}=>{1}", num, num.toMPString()));
			}
		}

		private void popupOfflineRewardWindow()
		{
		}

		private void testUIAds()
		{
			SingletonData<RewardAdsManager>.Instance.ShowVideoAd();
		}

		private void testPopupRateWindow()
		{
			var window = new RateWindow();
			SingletonData<PopupManager>.Instance.ShowWindow(window);
		}

		public static TestNode CreateInstance()
		{
			// Requires the TestUI package to be loaded and its TestNode component to be bound to
			// this class, or the cast fails.
			return (TestNode)UIPackage.CreateObject("TestUI", "TestNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Child order in the resource matters: index 0 must be the graph and index 1 the
			// adapter node.
			this.background = (GGraph)this.GetChildAt(0);
			this.adapterNode = (TestMAdapterNode)this.GetChildAt(1);
		}
	}
}
