using System.Collections.Generic;
using EducationUI;

/// <summary>
/// Runs the main screen's rules: each gets the frame updates and the game status changes.
/// </summary>
public class RuleManager
{
	public EducationNode mainNode;

	private readonly List<Rule> _rules = new List<Rule>();

	public void addRule(Rule rule)
	{
		rule.mainNode = mainNode;
		_rules.Add(rule);
	}

	public void update(float dt)
	{
		foreach (Rule rule in _rules.ToArray())
		{
			rule.update(dt);
		}
	}

	public void updateStatus(GameStatus status)
	{
		foreach (Rule rule in _rules.ToArray())
		{
			rule.updateStatus(status);
		}
	}

	public void stop()
	{
		foreach (Rule rule in _rules)
		{
			rule.stop();
		}
		_rules.Clear();
		mainNode = null;
	}
}
