/// <summary>
/// Shared ids.
/// </summary>
public static class CommonDefine
{
	/// <summary>
	/// Sound id of the shop effect.
	/// </summary>
	public static readonly string ShopBGMSFX = "ShopSFX";
}
