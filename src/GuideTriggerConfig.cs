/// <summary>
/// When a guide starts.
/// </summary>
public class GuideTriggerConfig
{
	public GuideConditionConfig Condition { get; set; } = new GuideConditionConfig();
}
