/// <summary>
/// Callback signature with no arguments, for a change of user data.
/// </summary>
public delegate void OnChangeUserData();
