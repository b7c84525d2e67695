/*
 * A guide step that checks, every half second of accumulated frame time, whether the popup named
 * by Config.ResourceName is showing, and completes once it is. The timer restarts after each
 * check.
 */
using FairyGUI;
using GameLib.NotificationCenter;
using UnityEngine;

public class PopupCheckGuideStep : NPCGuideStep
{
    private float _currentDelay;
    private float _delay;

    public override void StepProcess()
    {
        base.StepProcess();
        _currentDelay = 0;
        _delay = 0.5f;
    }

    protected override void ProcessUpdateStatus()
    {
        base.ProcessUpdateStatus();
        _currentDelay += Time.deltaTime;
        if (_currentDelay < _delay)
        {
            return;
        }

        _currentDelay = 0;

        //通过选取方式检查对应的窗口是否显示
        IPopupWindow window = SingletonData<PopupManager>.Instance.GetWindow(Config.ResourceName);
        if (window != null && window.OnShowWindow)
        {
            this.HandlerStepComplete();
        }
    }
}
