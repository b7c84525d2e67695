/*
 * A guide step that ends on the player's next touch on the EducationNode, captured from
 * StepProcess, or when a touch-block button or popup show or hide notification arrives, provided
 * GuideConfig is set. StepEnd and StepComplete both remove the touch capture before the base
 * handling, so whichever path finishes the step leaves no capture behind.
 */
using FairyGUI;
using GameLib.NotificationCenter;
using UnityEngine;

public class TouchGuideStep : NPCGuideStep {

    public TouchGuideStep() {
        // Registered in the constructor; GuideStep.Stop removes them once the step stops.
        NotificationCenter.Default.Register("GuideStepInTouchBlockButtonNotification", this, (msg) => {
            CheckCanStepEnd();
        });

        NotificationCenter.Default.Register("PopupWindowOnHideNotification", this, (msg) => {
            CheckCanStepEnd();
        });

        NotificationCenter.Default.Register("PopupWindowOnShowNotification", this, (msg) => {
            CheckCanStepEnd();
        });
    }

    private void CheckCanStepEnd(EventContext context = null) {
        // Notifications are registered in the constructor, so they can arrive before the step is
        // initialised; without a GuideConfig the call does nothing.
        if ( this.GuideConfig != null ) {
            this.StepEnd();
        }
    }

    public override void StepProcess() {
        base.StepProcess();

        EducationUI.EducationNode node = EducationUI.EducationNode.Instance;
        node.onTouchBegin.AddCapture(CheckCanStepEnd);  
    }

    public override void StepEnd()
    {
        EducationUI.EducationNode node = EducationUI.EducationNode.Instance;
        node.onTouchBegin.RemoveCapture(CheckCanStepEnd); 
        base.StepEnd();
    }

    public override void StepComplete() {
        EducationUI.EducationNode node = EducationUI.EducationNode.Instance;
        node.onTouchBegin.RemoveCapture(CheckCanStepEnd); 
        base.StepComplete();
    }
}
