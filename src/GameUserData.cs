using System.Collections.Generic;

/// <summary>
/// The player's level and experience.
/// </summary>
public class GameUserData
{
	public double exp;
	public int userLevel = 1;

	/// <summary>
	/// Adds addExp to level/exp: each time exp reaches the level's needExp (level config) it is
	/// spent and the level rises; at the last configured level exp just grows. False when
	/// addExp is not positive (nothing changes).
	/// </summary>
	public bool UserAddExp(double addExp, ref int level, ref double exp)
	{
		if (addExp <= 0)
		{
			return false;
		}

		Dictionary<string, object> levels = DataHandler<UserDataHandler>.Instance.GetUserLevelConfig();
		exp += addExp;
		while (true)
		{
			Dictionary<string, object> next = levels.dictionaryValue((level + 1).toString());
			double needExp = levels.dictionaryValue(level.toString()).doubleValue("needExp");
			if (next == null || needExp <= 0 || exp < needExp)
			{
				break;
			}
			exp -= needExp;
			level++;
		}
		return true;
	}

	/// <summary>
	/// Takes "level" and "exp" from data, where present.
	/// </summary>
	public void ReloadData(Dictionary<string, object> data)
	{
		if (data.ContainsKey("level"))
		{
			userLevel = data["level"].toInt();
		}
		if (data.ContainsKey("exp"))
		{
			exp = ObjectConvert.toDouble(data["exp"]);
		}
	}
}
