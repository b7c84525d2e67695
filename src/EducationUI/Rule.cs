using EducationUI;

/// <summary>
/// One of the main screen's game rules, run by RuleManager.
/// </summary>
public class Rule
{
	public EducationNode mainNode;

	public virtual void update(float dt)
	{
	}

	public virtual void updateStatus(GameStatus status)
	{
	}

	public virtual void stop()
	{
	}
}
