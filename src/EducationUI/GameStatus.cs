/// <summary>
/// The main screen's game phases, in the order they pass.
/// </summary>
public enum GameStatus
{
	Prepare,
	Start,
	Progress,
	Stop,
	Over,
}
