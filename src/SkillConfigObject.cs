using System.Collections.Generic;

/// <summary>
/// A unit skill as configured (res/config/unitSkills.json: name -> these keys): the trigger that
/// starts it, the seconds between its runs, how many runs it makes (0: until removed) and the
/// unit method it runs, which receives the parameters the skill was triggered with.
/// </summary>
public class SkillConfigObject
{
	public string trigger;
	public float interval;
	public int times;
	public string action;

	public SkillConfigObject(Dictionary<string, object> parameters)
	{
		trigger = parameters.stringValue("trigger");
		interval = parameters.floatValue("interval");
		times = parameters.intValue("times");
		action = parameters.stringValue("action");
	}
}
