/// <summary>
/// Ok or cancel callback of an alert window.
/// </summary>
public delegate void AlertWindowOkEvent();
