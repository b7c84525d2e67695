/// <summary>
/// Third-party login platforms; None leaves the choice to the channel.
/// </summary>
public enum OutFacebookPlatform
{
	None
}
