// Stand-in for UniClipboard: a clipboard shared by the whole process.
public class UniClipboard
{
	private static string _text = string.Empty;

	public static void SetText(string str)
	{
		_text = str ?? string.Empty;
	}

	public static string GetText()
	{
		return _text;
	}
}
