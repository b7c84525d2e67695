/// <summary>
/// The three layouts of SimpleAlertWindow (pages of AlertContentNode's status controller).
/// </summary>
public enum SimpleAlertWindowType
{
	OnlyOkBtn,
	ConfirmBtn,
	NoBtn
}
