using DG.Tweening;
using FairyGUI;

/// <summary>
/// DOTween sequences bound to a UI object, so they can be stopped with it.
/// </summary>
public static class FairyGUIAction
{
	/// <summary>
	/// An empty sequence that plays on game time once filled; autoKill drops it when it completes.
	/// </summary>
	public static Sequence CreateSequence(GObject target, bool autoKill = false)
	{
		return DOTween.Sequence().SetTarget(target).SetAutoKill(autoKill);
	}

	/// <summary>
	/// Stops every sequence and tween bound to target, first jumping them to their end when
	/// complete is true.
	/// </summary>
	public static void stopAllActions(GObject target, bool complete)
	{
		DOTween.Kill(target, complete);
	}
}
