/// <summary>
/// State of the last ad shown by a source.
/// </summary>
public enum AdsPlayStatus
{
	None,
	Show,
	Rewarded,
	Rejected,
	ClosedEarly
}
