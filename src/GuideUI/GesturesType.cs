/// <summary>
/// The direction of the guide's gesture hand (see GesturesTypeString for the config names).
/// </summary>
public enum GesturesType
{
	Left,
	LeftOblique,
	Right,
	Top,
	Down
}
