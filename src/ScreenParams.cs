/// <summary>
/// Layout constants of the UI design (a 1080x1920 portrait screen).
/// </summary>
public static class ScreenParams
{
	public static readonly float Width = 1080f;
	public static readonly float Height = 1920f;
	/// <summary>
	/// Safe-area insets of notched phones.
	/// </summary>
	public static readonly float IphoneXTopHeight = 132f;
	public static readonly float IphoneXBottomHeight = 102f;
	/// <summary>
	/// The guide layer sits over the windows and under the collect animation and network loading
	/// layers (Global.locusAnimationOrder and networkLoadingOrder).
	/// </summary>
	public static readonly int GuideLayerSortingOrder = 99999;
}
