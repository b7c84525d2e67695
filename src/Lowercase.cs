/// <summary>
/// Lower-case words that config values compare against.
/// </summary>
public static class Lowercase
{
	public static readonly string None = "none";
}
