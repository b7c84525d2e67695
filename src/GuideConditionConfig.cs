using System.Collections.Generic;

/// <summary>
/// The trigger conditions of a guide: class names of GuideTrigger subclasses, all of which must
/// pass.
/// </summary>
public class GuideConditionConfig
{
	public List<string> List { get; set; } = new List<string>();
}
