namespace GameHTTP
{
	/// <summary>
	/// A request to the game server (there is none in this build).
	/// </summary>
	public class HTTPRequest
	{
	}
}
