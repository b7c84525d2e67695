using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using ClockStone;
using GameLib.NotificationCenter;
using Object = UnityEngine.Object;

public class GuideStep
{
    public GuideStepConfig Config { get; set; }
    public GuideConfig GuideConfig { get; set; }
    public void Init(GuideStepConfig stepConfig, GuideConfig guideConfig) { throw new NotImplementedException(); }
    public void Start() { throw new NotImplementedException(); }
    public void Stop() { throw new NotImplementedException(); }
    public void UpdateStatus() { throw new NotImplementedException(); }
    public void ResetStatus() { throw new NotImplementedException(); }
    public void ClearGuideData() { throw new NotImplementedException(); }
    public virtual void StepProcess() { throw new NotImplementedException(); }
    protected virtual void ProcessUpdateStatus() { throw new NotImplementedException(); }
    public virtual void StepEnd() { throw new NotImplementedException(); }
    public virtual void StepComplete() { throw new NotImplementedException(); }
    public void HandlerStepComplete() { throw new NotImplementedException(); }
}
