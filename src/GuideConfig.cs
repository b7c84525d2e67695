using System.Collections.Generic;

/// <summary>
/// One guide of the data file config/guide.json: its trigger conditions and its steps in order.
/// </summary>
public class GuideConfig
{
	public int Id { get; set; }
	public string GuideName { get; set; }
	public GuideTriggerConfig Trigger { get; set; } = new GuideTriggerConfig();
	public List<GuideStepConfig> Step { get; set; } = new List<GuideStepConfig>();
}
