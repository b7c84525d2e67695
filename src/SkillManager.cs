using System.Collections.Generic;

/// <summary>
/// A unit's running skills. A trigger starts the configured skills listening to it; each frame
/// update advances their clocks and midUpdate runs the ones whose interval has passed.
/// </summary>
public class SkillManager
{
	private class Skill
	{
		public string name;
		public SkillConfigObject config;
		public string tag;
		public Dictionary<string, object> parameters;
		public float elapsed;
		public int runs;
		public bool due;
		public bool removeAfterRun;
	}

	public Unit unit;

	private readonly Dictionary<string, SkillConfigObject> _config;
	private readonly List<Skill> _skills = new List<Skill>();

	public SkillManager(Dictionary<string, SkillConfigObject> config)
	{
		_config = config ?? new Dictionary<string, SkillConfigObject>();
	}

	/// <summary>
	/// Starts, under tag, every skill with that trigger. One already running under the tag is
	/// restarted when needReset, else left alone. index counts runs already made (towards
	/// times); needRemove ends the skill after its next run.
	/// </summary>
	public void triggerSkillInterval(string trigger, string tag, bool needReset, Dictionary<string, object> parameters, int index, bool needRemove)
	{
		foreach (KeyValuePair<string, SkillConfigObject> kv in _config)
		{
			if (kv.Value.trigger != trigger)
			{
				continue;
			}

			Skill skill = _skills.Find(s => s.name == kv.Key && s.tag == tag);
			if (skill != null && !needReset)
			{
				continue;
			}
			if (skill == null)
			{
				skill = new Skill() { name = kv.Key, config = kv.Value, tag = tag };
				_skills.Add(skill);
			}
			skill.parameters = parameters;
			skill.elapsed = 0;
			skill.runs = index;
			skill.due = false;
			skill.removeAfterRun = needRemove;
		}
	}

	public void update(float dt)
	{
		foreach (Skill skill in _skills)
		{
			skill.elapsed += dt;
			if (skill.elapsed >= skill.config.interval)
			{
				skill.elapsed = skill.config.interval > 0 ? skill.elapsed - skill.config.interval : 0;
				skill.due = true;
			}
		}
	}

	/// <summary>
	/// Runs the due skills (the unit's action method with the skill's parameters); a skill that
	/// has made its runs ends.
	/// </summary>
	public void midUpdate(float dt)
	{
		foreach (Skill skill in _skills.ToArray())
		{
			if (!skill.due || !_skills.Contains(skill))
			{
				continue;
			}
			skill.due = false;
			skill.runs++;
			unit.invokeMethod(skill.config.action, new object[] { skill.parameters });
			if (skill.removeAfterRun || (skill.config.times > 0 && skill.runs >= skill.config.times))
			{
				_skills.Remove(skill);
			}
		}
	}

	public void removeSkillByTag(string tag)
	{
		_skills.RemoveAll(s => s.tag == tag);
	}

	public void stop()
	{
		_skills.Clear();
	}
}
