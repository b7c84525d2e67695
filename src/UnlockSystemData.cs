/// <summary>
/// A game system that opens at a player level (res/config/unlockSystems.json).
/// </summary>
public class UnlockSystemData
{
	public string module;
	public int level;
}
