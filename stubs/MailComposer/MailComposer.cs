// Stand-in for the platform's mail composer (the native plug-in that opens a new mail for the
// player to send): it logs the mail it was handed.

public static class MailComposer
{
	/// <summary>
	/// Opens a new mail; okTitle/cancelTitle/title label the alert shown when the device cannot
	/// send mail.
	/// </summary>
	public static void Compose(string subject, string body, string okTitle, string cancelTitle, string title)
	{
		UnityEngine.Debug.Log("mail composer: subject \"" + subject + "\", body \"" + body + "\" [" + title + ": " + okTitle + " / " + cancelTitle + "]");
	}
}
