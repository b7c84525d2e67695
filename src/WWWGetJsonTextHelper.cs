using System;
using System.Net.Http;
using System.Threading.Tasks;
using FairyGUI;

/// <summary>
/// Fetches a text document over HTTP without blocking the frame.
/// </summary>
public static class WWWGetJsonTextHelper
{
	private static readonly HttpClient _client = new HttpClient() { Timeout = TimeSpan.FromSeconds(10) };

	/// <summary>
	/// callback gets the body, or null when the request fails; it runs on the game's frame.
	/// </summary>
	public static void LoadJsonText(string url, Action<object> callback)
	{
		Task<string> request = _client.GetStringAsync(url);
		TimerCallback poll = null;
		poll = (param) =>
		{
			if (!request.IsCompleted)
			{
				return;
			}
			Timers.inst.Remove(poll);
			callback(request.Status == TaskStatus.RanToCompletion ? request.Result : null);
		};
		Timers.inst.AddUpdate(poll);
	}
}
