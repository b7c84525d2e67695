/// <summary>
/// One step of a guide: the step class to run and what it shows or waits for.
/// </summary>
public class GuideStepConfig
{
	public int Id { get; set; }

	/// <summary>
	/// The GuideStep subclass that runs the step.
	/// </summary>
	public string InstanceName { get; set; }

	/// <summary>
	/// The pop-up window a PopupCheckGuideStep waits for.
	/// </summary>
	public string ResourceName { get; set; }

	public bool NotCheckPopup { get; set; }

	/// <summary>
	/// The localizable key of the NPC's text; none shows no dialog.
	/// </summary>
	public string NpcText { get; set; }

	/// <summary>
	/// The gesture direction (GesturesTypeString); none shows no gesture.
	/// </summary>
	public string Gesture { get; set; }
}
