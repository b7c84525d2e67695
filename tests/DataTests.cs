/*
 * Exercises the game's data layer on the shared fixture. Resources, experience and rewards in
 * EducationData are changed, saved by a frame to PlayerPrefs.json in the fixture's data folder,
 * reloaded, then put back in finally so later tests see the boot values. Other tests build objects
 * directly: a protobuf cost config, a skill-driven unit made by the unit manager's non-public
 * factory, the login flow, notifications and the JSON reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using EducationUI;
using GameLib.NotificationCenter;
using Google.Protobuf;
using Xunit;

[Collection("game")]
public class DataTests
{
	private readonly GameFixture _game;

	public DataTests(GameFixture game)
	{
		_game = game;
	}

	[Fact]
	public void ResourcesExperienceAndRewardsAreSavedAndReadBack()
	{
		EducationData data = EducationNode.Instance.mainData;
		// The starting values are kept for the finally block, which writes them back and saves
		// every module.
		double gold = data.getTotalGold, gem = data.getTotalGem, exp = data.userData.exp;
		int level = data.userData.userLevel;
		List<int> levels = new List<int>();
		OnChangeLevel onLevel = newLevel => levels.Add(newLevel);
		data.changeLevelEvent += onLevel;
		try
		{
			data.addGold(100);
			Assert.Equal(gold + 100, data.getTotalGold);
			// Costing 50 more than is held leaves 0, not a negative total, so the lack for 30 is
			// the full 30.
			data.costGold(gold + 150);
			Assert.Equal(0, data.getTotalGold);
			Assert.False(data.checkGoldEnough(30));
			Assert.Equal(30, data.getGoldLackCount(30));
			data.addGem(5);
			// Gem works out to start + 5 - (start + 2), leaving exactly 3.
			data.costGem(gem + 2);
			Assert.Equal(3, data.getTotalGem);
			Assert.True(data.checkGemEnough(3));

			// Ten more than the next level needs: one level up, 10 carried over.
			data.addExp(data.getNeedExp(level) - exp + 10);
			Assert.Equal(level + 1, data.userData.userLevel);
			Assert.Equal(10, data.userData.exp);
			// The level event fires exactly once, carrying the new level.
			Assert.Equal(new[] { level + 1 }, levels);

			// Reward 2: 1000 gold, 100 exp and an item, which is skipped.
			data.claimRewardList(ConfigHandler<RewardDataHandler>.Instance.GetRewardList(2));
			// Gold was 0, so the reward's 1000 is the whole total; exp goes 10 + 100 = 110.
			Assert.Equal(1000, data.getTotalGold);
			Assert.Equal(110, data.userData.exp);

			// The frame saves the dirty modules and writes PlayerPrefs to its file.
			_game.Run("wait 0.1");
			Dictionary<string, object> file = JsonParse.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(Path.Combine(_game.DataPath, "PlayerPrefs.json")));
			// Key "1" in the saved resource string holds the gold count, matching cache data 1
			// used in finally.
			Assert.Contains("\"1\":1000", file.dictionaryValue("strings").stringValue("resource"));
			// Gold is set to 7 in memory only, so reloading the modules must bring back the saved
			// 1000. This shows the reload reads from saved data.
			DataHandler<ResourceDataHandler>.Instance.GetCacheData(1).ReloadCount(7);
			ConfigHandler<ModuleManager>.Instance.ReloadGameData();
			Assert.Equal(1000, data.getTotalGold);
			Assert.Equal(3, data.getTotalGem);
			Assert.Equal(level + 1, data.userData.userLevel);
			Assert.Equal(110, data.userData.exp);
		}
		finally
		{
			data.changeLevelEvent -= onLevel;
			DataHandler<ResourceDataHandler>.Instance.GetCacheData(1).ReloadCount(gold);
			DataHandler<ResourceDataHandler>.Instance.GetCacheData(2).ReloadCount(gem);
			data.userData.ReloadData(new Dictionary<string, object>() { { "level", level }, { "exp", exp } });
			foreach (IDataHandler handler in ConfigHandler<ModuleManager>.Instance.moduleDatas.Values)
			{
				handler.SaveCacheData();
			}
		}
	}

	[Fact]
	public void ExperienceStopsRisingLevelsAtTheLastConfiguredLevel()
	{
		// Level and exp are passed by ref; the call returns whether the level changed, so adding 0
		// returns false.
		GameUserData user = new GameUserData();
		int level = 29;
		double exp = 0;
		Assert.False(user.UserAddExp(0, ref level, ref exp));
		// Adding 1e12 exp from level 29 stops at 30, and most of it stays as exp instead of being
		// spent on further levels.
		Assert.True(user.UserAddExp(1e12, ref level, ref exp));
		Assert.Equal(30, level);
		Assert.True(exp > 1e11);
	}

	[Fact]
	public void CostConfigsRoundTripThroughTheirParsers()
	{
		CostConfig cost = new CostConfig() { Id = 7 };
		cost.List.Add(new ObjectKeyCount() { Key = "resourceGem", Count = 3 });
		cost.List.Add(new ObjectKeyCount() { Key = "resourceGold", Count = 250.5 });
		CostConfigRoot root = new CostConfigRoot();
		root.Config.Add(7, cost);

		// Round trips through binary protobuf and protobuf JSON. Message equality compares field
		// values, so each parse must rebuild the same map and list.
		Assert.Equal(cost, CostConfig.Parser.ParseFrom(cost.ToByteArray()));
		CostConfigRoot back = CostConfigRoot.Parser.ParseFrom(root.ToByteArray());
		Assert.Equal(root, back);
		Assert.Equal("resourceGem", back.Config[7].FirstCost.Key);
		Assert.Equal(root, JsonParser.Default.Parse<CostConfigRoot>(JsonFormatter.Default.Format(root)));
	}

	/// <summary>
	/// A unit whose only skill runs on the grow trigger. It calls the private tick action every 0.5
	/// s, at most twice, adding the step parameter to ticks.
	/// </summary>
	public class TickUnit : Unit
	{
		public int ticks;

		public override Dictionary<string, SkillConfigObject> skillConfigPlist
		{
			get
			{
				Dictionary<string, object> tick = new Dictionary<string, object>() { { "trigger", "grow" }, { "interval", 0.5 }, { "times", 2 }, { "action", "tick" } };
				return new Dictionary<string, SkillConfigObject>() { { "tick", new SkillConfigObject(tick) } };
			}
		}

		private void tick(Dictionary<string, object> parameters)
		{
			// The step comes from the parameters passed to triggerSkillInterval.
			ticks += (int)parameters["step"];
		}
	}

	[Fact]
	public void AUnitMadeByClassNameRunsItsSkillsAndGoesAfterDeleteLater()
	{
		UnitManager units = EducationNode.Instance.unitMgr;
		// createUnit is non-public, so it is reached by reflection. Passing the full type name
		// makes the manager build a TickUnit.
		MethodInfo createUnit = typeof(UnitManager).GetMethod("createUnit", BindingFlags.Instance | BindingFlags.NonPublic);
		TickUnit unit = Assert.IsType<TickUnit>(createUnit.Invoke(units, new object[] { UnitGroup.Food, new Dictionary<string, object>(), typeof(TickUnit).FullName }));
		Assert.Same(EducationNode.Instance, unit.mainNode);

		unit.triggerSkillInterval("grow", "a", false, new Dictionary<string, object>() { { "step", 5 } });
		// 0.3 s is short of the 0.5 s interval. At 0.6 s one tick of 5 has run. After two more
		// half-seconds only one more tick runs, because the skill is limited to two times.
		units.update(0.3f);
		Assert.Equal(0, unit.ticks);
		units.update(0.3f);
		Assert.Equal(5, unit.ticks);
		units.update(0.5f);
		units.update(0.5f);
		Assert.Equal(10, unit.ticks);

		unit.triggerSkillInterval("grow", "b", false, new Dictionary<string, object>() { { "step", 1 } });
		// A skill removed by its tag before any update never ticks. With deleteLater set, the next
		// update drops the unit from the food list and clears its mainNode.
		unit.removeSkillByTag("b");
		unit.deleteLater = true;
		units.update(0.5f);
		Assert.Equal(10, unit.ticks);
		Assert.Empty(units.foods);
		Assert.Null(unit.mainNode);
	}

	[Fact]
	public void LoginKeepsTheUserIdMadeAtTheFirstLogin()
	{
		UserBaseDataHandler login = DataHandler<UserBaseDataHandler>.Instance;
		string id = Common.StringFromUserDefaults("userHashId");
		// The id is made at the first login during boot and is 32 characters long.
		Assert.Equal(32, id.Length);
		Assert.Contains("Login user id: " + id, _game.BootLog);

		int ended = 0;
		Action onEnd = () => ended++;
		login.LoginEndEvent += onEnd;
		// LoginStart raises LoginEndEvent once before it returns, and the id stays the one made at
		// boot.
		login.LoginStart();
		login.LoginEndEvent -= onEnd;
		Assert.Equal(1, ended);
		Assert.Equal(id, login.GameBaseUserData.userId);
	}

	[Fact]
	public void AsyncNotificationsArriveOnTheNextFrameAndRemovingAnObserverDropsAllItsNames()
	{
		object observer = new object();
		List<string> received = new List<string>();
		NotificationCenter.Default.Register("DataTestsA", observer, message => received.Add("A " + message.Source));
		NotificationCenter.Default.Register("DataTestsB", observer, message => received.Add("B " + message.UserInfo));

		NotificationCenter.Default.Post("DataTestsA", "now");
		// The fourth argument asks for delivery on a later frame, so only the synchronous post has
		// arrived before the wait.
		NotificationCenter.Default.Post("DataTestsB", null, "later", true);
		Assert.Equal(new[] { "A now" }, received);
		_game.Run("wait 0.1");
		Assert.Equal(new[] { "A now", "B later" }, received);

		// Removing by the observer alone drops both names registered for it.
		NotificationCenter.Default.RemoveRegister(observer);
		NotificationCenter.Default.Post("DataTestsA", "gone");
		NotificationCenter.Default.Post("DataTestsB", null, "gone");
		Assert.Equal(2, received.Count);
	}

	[Fact]
	public void JsonIsReadAsPlainValues()
	{
		// Whole numbers are read as long and decimals as double. 9007199254740993 is 2^53 + 1,
		// which a double cannot hold, so the check shows it is kept exact. Writing the value back
		// gives the same text.
		Dictionary<string, object> value = JsonParse.DeserializeObject<Dictionary<string, object>>("{\"a\":[1,2.5,\"x\",true,null],\"b\":{\"c\":9007199254740993}}");
		Assert.Equal(new List<object>() { 1L, 2.5, "x", true, null }, value["a"]);
		Assert.Equal(9007199254740993L, value.dictionaryValue("b")["c"]);
		Assert.Equal("{\"a\":[1,2.5,\"x\",true,null],\"b\":{\"c\":9007199254740993}}", JsonParse.SerializeObject(value));
	}
}
