/// <summary>
/// Show/hide animation of a PopupWindow; Full is every other window.
/// </summary>
public enum WindowAniType
{
	Normal,
	Small,
	Middle,
	Full
}
