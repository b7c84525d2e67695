/// <summary>
/// One-shot callback run when a PopupWindow leaves the stage.
/// </summary>
public delegate void OnRemovedFromStageEvent();
