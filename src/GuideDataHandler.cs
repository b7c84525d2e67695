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

public class GuideDataHandler
{
    public GuideData CurrentGuideData { get; set; }
    public bool IsGuiding { get; set; }
    public Dictionary<string, object> IconDictionary { get; set; }
    public bool CheckAllGuideComplete() { throw new NotImplementedException(); }
    public void TestCompleteAllGuide() { throw new NotImplementedException(); }
    public void EndGuideData() { throw new NotImplementedException(); }
    public void StepCompleteGuideData(GuideData guideData, int stepId) { throw new NotImplementedException(); }
    public void UpdateGuideStepStatus() { throw new NotImplementedException(); }
}
