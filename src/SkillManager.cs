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

public class SkillManager
{
    public SkillManager(Dictionary<string, SkillConfigObject> config) { }
    public Unit unit;
    public void update(float dt) { throw new NotImplementedException(); }
    public void midUpdate(float dt) { throw new NotImplementedException(); }
    public void stop() { throw new NotImplementedException(); }
    public void triggerSkillInterval(string t, string tag, bool needReset, Dictionary<string, object> parameters, int index, bool needRemove) { throw new NotImplementedException(); }
    public void removeSkillByTag(string tag) { throw new NotImplementedException(); }
}
