/// <summary>
/// A language the game offers: the key of its name and its code ("en", "zh_CN").
/// </summary>
public class LocalizableConfig
{
	public string Title;
	public string FileName;
}
