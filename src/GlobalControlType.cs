/// <summary>
/// Who controls the main screen: the user, or a running guide.
/// </summary>
public enum GlobalControlType
{
	User,
	Guide
}
