namespace GameHTTP
{
	/// <summary>
	/// A server's answer to an HTTPRequest.
	/// </summary>
	public class HTTPMessage
	{
	}
}
