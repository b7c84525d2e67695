/// <summary>
/// Cache of web-socket requests, dropped with the other caches when unused assets are unloaded. This build
/// keeps nothing there (no server connection, no cached values), so Clear has nothing to drop.
/// </summary>
public static class WebSocketRequest
{
	public static void Clear()
	{
	}
}
