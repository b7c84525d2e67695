/*
 * A guide step that completes itself once half a second of frame time has passed since StepProcess
 * reset its timer, summing Time.deltaTime on each status update.
 */
using FairyGUI;
using GameLib.NotificationCenter;
using UnityEngine;

public class DelayGuideStep : NPCGuideStep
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
        if (_currentDelay >= _delay)
        {
            this.HandlerStepComplete();
        }
    }
}
