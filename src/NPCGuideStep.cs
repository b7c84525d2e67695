/// <summary>
/// A step that shows the NPC's dialog with the step's text, and the gesture hand where the step
/// names a direction.
/// </summary>
public class NPCGuideStep : GuideStep
{
	public override void StepProcess()
	{
		base.StepProcess();
		if (!string.IsNullOrEmpty(Config.NpcText))
		{
			Layer.ReloadNPCDialogText(Config.NpcText, null);
			Layer.PlayShowInAnimation(() => { });
		}
		if (!string.IsNullOrEmpty(Config.Gesture))
		{
			Layer.PlayGesturesNode(Config.Gesture);
		}
	}

	public override void StepComplete()
	{
		if (!string.IsNullOrEmpty(Config.NpcText))
		{
			Layer.PlayShowOutAnimation(null, () => { });
		}
		base.StepComplete();
	}
}
