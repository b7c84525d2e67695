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

public class GuideTrigger
{
    public void Init(GuideConfig guideConfig) { throw new NotImplementedException(); }
    public bool GuideTriggered() { throw new NotImplementedException(); }
    public void ResetTrigger() { throw new NotImplementedException(); }
    public void ClearUserData() { throw new NotImplementedException(); }
    public void ClearGuideData() { throw new NotImplementedException(); }
}
