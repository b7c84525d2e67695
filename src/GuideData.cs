/*
 * Runs one guide. It holds the guide's saved progress fields, builds trigger objects from the
 * config and checks them, and once all pass takes over as the current guide and walks through its
 * steps. GuideObjectFactory creates triggers and steps by reflection from class names in
 * GuideConfig, so UpdateGuideConfig and Init must run before CreateCondition, InitStep or Start.
 * Start registers popup notifications and begins step 0, NextStep advances, and Stop unregisters
 * and clears triggers and steps. Only GuideCurrentStep receives UpdateStatus calls.
 */
using System.Collections.Generic;
using System;
using GameLib.NotificationCenter;
using FairyGUI;
using UnityEngine;

public class GuideData
{

    public int CompleteCount;
    public int TriggerCount;
    public bool Complete;
    public int StepId;

    public int StepIndex;

    public bool IsLastStep
    {
        // With three steps, index 2 is the last one; an empty StepList makes this compare against
        // -1.
        get { return StepIndex == StepList.Count - 1; }
    }

    public Dictionary<string, object> Data { get; private set; }

    public ExtendList<GuideTrigger> ConditionList { get; private set; }

    public ExtendList<GuideStep> StepList { get; private set; }

    public Dictionary<string, object> ExtraData { get; private set; }

    public GuideStep GuideCurrentStep { get; private set; }

    public GuideData()
    {
        
    }

    public GuideConfig GuideConfig { get; private set; }
    public void ReloadData(Dictionary<string, object> data)
    {
        if (DictionaryConvert.isEmpty(data))
        {
            return;
        }

        // The first dictionary is adopted as Data and later ones are merged into it. The four
        // fields are then re-read from the merged result, so a partial update keeps earlier
        // values.
        if (Data == null)
        {
            Data = data;
        }
        else
        {
            DictionaryConvert.addEntriesFromDictionary(Data, data);
        }

        // CompleteCount
        CompleteCount = DictionaryConvert.intValue(Data, "completeCount");
        // TriggerCount
        TriggerCount = DictionaryConvert.intValue(Data, "triggerCount");
        // Complete
        Complete = DictionaryConvert.boolValue(Data, "complete");
        // StepId
        StepId = DictionaryConvert.intValue(Data, "stepId");
    }

    public void UpdateGuideConfig(GuideConfig config)
    {
        this.GuideConfig = config;
    }

    public void Init()
    {
        ClearExtraData();
        // Lists are created once and cleared on later calls, so the same instances are reused
        // across Init calls.
        if (ConditionList == null)
        {
            ConditionList = new ExtendList<GuideTrigger>();
        }
        else
        {
            ConditionList.Clear();
        }
        if (StepList == null)
        {
            StepList = new ExtendList<GuideStep>();
        }
        else
        {
            StepList.Clear();
        }
    }

    public void ClearExtraData()
    {
        if (ExtraData == null)
        {
            ExtraData = new Dictionary<string, object>();
        }
        else
        {
            ExtraData.Clear();
        }
    }

    public void ClearTriggerAndStep()
    {
        foreach (var trigger in ConditionList.ToArray)
        {
            trigger.ClearGuideData();
        }
        foreach (var step in StepList.ToArray)
        {
            step.ClearGuideData();
        }
        ConditionList.Clear();
        StepList.Clear();
    }

    public void ResetTriggerAndStep()
    {
        this.ResetTrigger();
        this.ResetStep();
    }

    public void CreateCondition()
    {
        ConditionList.Clear();
        // Each entry in the config's condition list is a class name handed to GuideObjectFactory.
        // The list is cleared first so repeated calls do not duplicate triggers.
        foreach (String className in GuideConfig.Trigger.Condition.List)
        {
            GuideTrigger trigger = GuideObjectFactory.NewGuideTrigger(className, this);
            ConditionList.Add(trigger);
        }
    }

    public Boolean GuideTriggered()
    {
        // All conditions must pass: the loop stops at the first failure, and an empty
        // ConditionList counts as triggered. On failure every trigger is reset, and each trigger's
        // user data is cleared whatever the outcome.
        Boolean triggered = true;
        foreach (GuideTrigger curTrigger in ConditionList.ToArray)
        {
            if (!curTrigger.GuideTriggered())
            {
                triggered = false;
                break;
            }
        }
        if (!triggered)
        {
            this.ResetTrigger();
        }
        this.ClearUserData();

        return triggered;
    }

    public Boolean CheckGuideTrigger()
    {
        Boolean triggered = GuideTriggered();
        if (triggered)
        {
            Global.Instance.CreateGuideLayerNode();
            DataHandler<GuideDataHandler>.Instance.CurrentGuideData = this;
            DataHandler<GuideDataHandler>.Instance.IsGuiding = true;
            Global.Instance.controlType = GlobalControlType.Guide;
            this.Start();
            DataHandler<GuideDataHandler>.Instance.StepCompleteGuideData(this, GuideCurrentStep.Config.Id);
        }

        return triggered;
    }

    public void ResetTrigger()
    {
        foreach (GuideTrigger trigger in ConditionList.ToArray)
        {
            trigger.ResetTrigger();
        }
    }

    public void ClearUserData()
    {
        foreach (GuideTrigger trigger in ConditionList.ToArray)
        {
            trigger.ClearUserData();
        }
    }

    public void ResetStep()
    {
        foreach (GuideStep step in StepList.ToArray)
        {
            step.ResetStatus();
        }
    }

    public void ClearStep()
    {
        foreach (GuideStep step in StepList.ToArray)
        {
            step.Stop();
        }
        StepList.Clear();
        GuideCurrentStep = null;
    }

    public void InitStep()
    {
        foreach (GuideStepConfig stepConfig in GuideConfig.Step)
        {
            GuideStep step = GuideObjectFactory.NewGuideStep(stepConfig, this);
            StepList.Add(step);
        }
    }

    public void GetGuideCurrentStep()
    {
        if (GuideCurrentStep != null)
        {
            GuideCurrentStep.Stop();
        }
        // StepIndex must be within StepList; Start sets it to 0 and NextStep keeps it below Count.
        GuideCurrentStep = StepList[StepIndex];
        GuideCurrentStep.Start();
        Debug.Log("guide.GetGuideCurrentStep." + GuideCurrentStep.Config.InstanceName);
    }

    public void NextStep()
    {
        int nextIndex = StepIndex + 1;
        // The index never passes the last step. With 3 steps and StepIndex 2, nextIndex 3 is
        // rejected, StepIndex stays 2, and that same step is stopped and started again.
        if (nextIndex < StepList.Count)
        {
            StepIndex = nextIndex;
        }
        this.GetGuideCurrentStep();
    }

    public GuideStepConfig GetStepConfig(int stepId)
    {
        // Linear search over the config's steps by Id; returns null when none matches.
        foreach (GuideStepConfig config in GuideConfig.Step)
        {
            if (config.Id == stepId)
            {
                return config;
            }
        }
        return null;
    }

    public void EndGuide()
    {
        DataHandler<GuideDataHandler>.Instance.EndGuideData();
    }

    public void Start()
    {
        // Both handlers are registered with this object as owner, which lets Stop remove them by
        // owner.
        NotificationCenter.Default.Register("PopupWindowOnShowNotification", this, (msg) =>
        {
            string windowName = msg.UserInfo.toString();
            HandlerPopupWindowOnShowStepComplete(windowName);
        });
        NotificationCenter.Default.Register("PopupWindowWillHideNotification", this, (msg) =>
        {
            string windowName = msg.UserInfo.toString();
            HandlerPopupWindowOnHideStepComplete(windowName);
        });
        // Old steps are stopped and discarded before fresh ones are built from the config, so each
        // Start begins from new step objects at index 0.
        this.ClearStep();
        this.InitStep();
        StepIndex = 0;
        this.GetGuideCurrentStep();
    }

    public void Stop()
    {
        NotificationCenter.Default.RemoveRegister("PopupWindowOnShowNotification", this);
        NotificationCenter.Default.RemoveRegister("PopupWindowWillHideNotification", this);
        // ClearTriggerAndStep calls ClearGuideData on each trigger and step rather than Stop;
        // ClearStep is the path that stops steps.
        this.ClearTriggerAndStep();
    }

    private Boolean CommonHandlerGuideStatus()
    {
        // Returns true only when a guide is running, the current guide's config Id matches this
        // one, that guide has an active step, and the step does not set NotCheckPopup.
        if (!DataHandler<GuideDataHandler>.Instance.IsGuiding)
        {
            return false;
        }
        if (GuideConfig == null)
        {
            return false;
        }
        GuideData guideData = DataHandler<GuideDataHandler>.Instance.CurrentGuideData;
        if (guideData == null)
        {
            return false;
        }
        if (guideData.GuideConfig.Id != GuideConfig.Id)
        {
            return false;
        }
        if (guideData.GuideCurrentStep == null)
        {
            return false;
        }
        GuideStep step = guideData.GuideCurrentStep;
        if (step.Config.NotCheckPopup)
        {
            return false;
        }
        return true;
    }

    private void HandlerPopupWindowOnShowStepComplete(String resourceName)
    {
    }

    private void HandlerPopupWindowOnHideStepComplete(String resourceName)
    {
    }

    public void UpdateStatus()
    {
        if (GuideCurrentStep == null)
        {
            return;
        }

        GuideCurrentStep.UpdateStatus();
    }
}

public class GuideObjectFactory
{
    public static GuideStep NewGuideStep(GuideStepConfig stepConfig, GuideData guideData)
    {
        // Type.GetType resolves InstanceName at run time, so it must be a name that call can find:
        // namespace-qualified for types in this assembly, assembly-qualified otherwise. A missing
        // type is logged with the guide and step identifiers.
        Type type = Type.GetType(stepConfig.InstanceName);
        
        if (type == null)
        {
            String message = String.Format("没找到步骤实例：guideId:{0}, guideName:{1}, stepId:{2}, step instanceName:{3}",
                                            guideData.GuideConfig.Id, guideData.GuideConfig.GuideName, stepConfig.Id, stepConfig.InstanceName);
            Debug.LogError(message);
        }
        GuideStep step = Activator.CreateInstance(type) as GuideStep;
        step.Init(stepConfig, guideData.GuideConfig);

        return step;
    }

    public static GuideTrigger NewGuideTrigger(String triggerName, GuideData guideData)
    {
        Type type = Type.GetType(triggerName);
        
        if (type == null)
        {
            String message = String.Format("没找到触发实例：guideId:{0}, guideName:{1}, triggerName:{2}",
                                            guideData.GuideConfig.Id, guideData.GuideConfig.GuideName, triggerName);
            Debug.LogError(message);
        }
        // Uses the same reflection lookup as for steps; the trigger is initialised with the
        // guide's config only.
        GuideTrigger trigger = Activator.CreateInstance(type) as GuideTrigger;
        trigger.Init(guideData.GuideConfig);

        return trigger;
    }
}
