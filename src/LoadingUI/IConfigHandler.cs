/// <summary>
/// A module's data file; LoadConfig reads it and sets configLoaded.
/// </summary>
public interface IConfigHandler
{
	bool configLoaded { get; }
	void LoadConfig();
}
