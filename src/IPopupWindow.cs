/// <summary>
/// A window that PopupManager shows (PopupWindow&lt;T&gt; implements it).
/// </summary>
public interface IPopupWindow
{
	/// <summary>
	/// True once the show animation has ended.
	/// </summary>
	bool OnShowWindow { get; }
	float BackgroundAlpha { get; }
	/// <summary>
	/// False for an opaque full-screen window, which covers the windows under it.
	/// </summary>
	bool HasBackgroundAlphaChannel { get; }
	/// <summary>
	/// The name of its view component.
	/// </summary>
	string ResourceName { get; }
	/// <summary>
	/// Whether the back key may close it now.
	/// </summary>
	bool CanQuit();
	void CloseWindowDoEvent(OnRemovedFromStageEvent removedFromStageEvent);
	void reloadTopResource();
}
