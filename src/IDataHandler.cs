/// <summary>
/// A module's saved data, as ModuleManager drives it.
/// </summary>
public interface IDataHandler
{
	/// <summary>
	/// Writes the module's in-memory state to its saved table.
	/// </summary>
	void SaveCacheData();

	/// <summary>
	/// Clears the module's saved table.
	/// </summary>
	void DropDB();

	/// <summary>
	/// Reads the module's state back from its saved table.
	/// </summary>
	void ReloadData();
}
