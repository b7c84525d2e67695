/// <summary>
/// Load state of an ad source's next ad.
/// </summary>
public enum AdsStatus
{
	Init,
	Request,
	Success,
	Failed,
	/// <summary>The loaded ad has been shown, so a new one must be requested.</summary>
	Shown
}
