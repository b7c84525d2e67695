using System.Collections.Generic;

/// <summary>
/// The rewards, from res/config/rewards.json (reward id -> list of { key, count }).
/// </summary>
public class RewardDataHandler : ConfigHandler<RewardDataHandler>
{
	public RewardDataHandler()
	{
		_configRelativeURL = "config/rewards.json";
	}

	/// <summary>
	/// The objects that the reward gives (empty for an unknown id).
	/// </summary>
	public List<ObjectKeyCount> GetRewardList(int rewardId)
	{
		if (!configLoaded)
		{
			LoadConfig();
		}
		List<ObjectKeyCount> list = new List<ObjectKeyCount>();
		foreach (object entry in _config.listValue(rewardId.toString()) ?? new List<object>())
		{
			Dictionary<string, object> item = (Dictionary<string, object>)entry;
			list.Add(new ObjectKeyCount() { Key = item.stringValue("key"), Count = item.doubleValue("count") });
		}
		return list;
	}
}
