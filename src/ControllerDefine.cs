/// <summary>
/// 包控制器的值枚举
/// </summary>
public sealed class ControllerDefine
{
    public ControllerDefine()
    {
    }

    public static string None = "none";
    public static string Normal = "normal";
    /// <summary>
    /// YES and NO equal the "yes" and "no" strings that Common's custom switches store.
    /// </summary>
    public static string YES = "yes";
    public static string NO = "no";

    public static string Show = "show";
    public static string Hide = "hide";
    public static string Max = "max";
}
