/// <summary>
/// A condition of a guide, made by name from the guide's config. The base condition always
/// passes; subclasses decide in GuideTriggered.
/// </summary>
public class GuideTrigger
{
	protected GuideConfig GuideConfig { get; private set; }

	public virtual void Init(GuideConfig guideConfig)
	{
		GuideConfig = guideConfig;
	}

	public virtual bool GuideTriggered()
	{
		return true;
	}

	/// <summary>
	/// The check failed: forget any progress toward the condition.
	/// </summary>
	public virtual void ResetTrigger()
	{
	}

	/// <summary>
	/// Clears what one check gathered; runs after every check.
	/// </summary>
	public virtual void ClearUserData()
	{
	}

	/// <summary>
	/// The guide stops: drop everything the trigger holds.
	/// </summary>
	public virtual void ClearGuideData()
	{
		ClearUserData();
	}
}
