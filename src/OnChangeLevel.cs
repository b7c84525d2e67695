/// <summary>
/// Callback signature for a level change; it receives the level as an int.
/// </summary>
public delegate void OnChangeLevel(int level);
