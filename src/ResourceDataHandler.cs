using System.Collections.Generic;

/// <summary>
/// The held resources (table "resource": id -> count). Counts are changed on the cached
/// ResourceData and written to the table by SaveCacheData.
/// </summary>
public class ResourceDataHandler : DataHandler<ResourceDataHandler>
{
	private Dictionary<int, ResourceData> _cacheDatas = new Dictionary<int, ResourceData>();

	protected override void OnInit()
	{
		_tableName = "resource";
		ReloadData();
	}

	/// <summary>
	/// The resource's data, 0 when it was never held.
	/// </summary>
	public ResourceData GetCacheData(int id)
	{
		ResourceData data;
		if (!_cacheDatas.TryGetValue(id, out data))
		{
			data = new ResourceData() { id = id, count = ObjectConvert.toDouble(GetUserData(id.toString())) };
			_cacheDatas[id] = data;
		}
		return data;
	}

	public bool CheckEnough(int id, double cost)
	{
		return GetCacheData(id).count >= cost;
	}

	/// <summary>
	/// How much is missing to pay cost (0 when enough).
	/// </summary>
	public double GetLackCount(int id, double cost)
	{
		return Mathd.Max(cost - GetCacheData(id).count, 0);
	}

	public override void SaveCacheData()
	{
		foreach (ResourceData data in _cacheDatas.Values)
		{
			_userData[data.id.toString()] = data.count;
		}
		base.SaveCacheData();
	}

	public override void ReloadData()
	{
		base.ReloadData();
		_cacheDatas.Clear();
	}

	public override void DropDB()
	{
		base.DropDB();
		_cacheDatas.Clear();
	}
}
