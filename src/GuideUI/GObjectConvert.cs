using DG.Tweening;
using FairyGUI;
using UnityEngine;

/// <summary>
/// DOTween tweens of a UI object's scale, alpha and position on game time, bound to the object
/// (see FairyGUIAction.stopAllActions). Each starts from the value the object has when the tween
/// starts. The trailing flag (true at every call) changes nothing here.
/// </summary>
public static class GObjectConvert
{
	public static Tweener DoTweenScale(this GObject target, Vector2 endValue, float duration, bool flag)
	{
		return DOTween.To(() => target.scale, value => target.scale = value, endValue, duration).SetTarget(target);
	}

	public static Tweener DoTweenFade(this GObject target, float endValue, float duration, bool flag = false)
	{
		return DOTween.To(() => target.alpha, value => target.alpha = value, endValue, duration).SetTarget(target);
	}

	public static Tweener DoTweenMoveY(this GObject target, float endValue, float duration, bool flag)
	{
		return DOTween.To(() => target.y, value => target.y = value, endValue, duration).SetTarget(target);
	}

	public static Tweener DoTweenMove(this GObject target, Vector2 endValue, float duration, bool flag)
	{
		return DOTween.To(() => target.xy, value => target.xy = value, endValue, duration).SetTarget(target);
	}
}
