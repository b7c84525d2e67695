/// <summary>
/// Holds one shared static prefix string, ExtraPrefix, that any code can read or reassign.
/// </summary>
public static class DataHandlerUtils
{
    public static string ExtraPrefix = string.Empty;
}
