// Stand-in for the Taptic Engine plug-in: each haptic is written to the log.
using UnityEngine;

public static class TapticEngine
{
	public static void TriggerWarning() { Trigger("warning"); }

	public static void TriggerError() { Trigger("error"); }

	public static void TriggerSuccess() { Trigger("success"); }

	public static void TriggerLight() { Trigger("light"); }

	public static void TriggerMedium() { Trigger("medium"); }

	public static void TriggerHeavy() { Trigger("heavy"); }

	public static void TriggerSelectionChange() { Trigger("selection change"); }

	private static void Trigger(string kind)
	{
		Debug.Log("Taptic: " + kind);
	}
}
