/// <summary>
/// Result codes; a code's message is the localized string "ServerErrorKey" + its number.
/// </summary>
public enum ServerErrorCode
{
	NONE = -1,
	NO_ERROR = 0,
	ILLEGAL_NAME = 1,
	ADS_NOT_PLAY = 2,
}
