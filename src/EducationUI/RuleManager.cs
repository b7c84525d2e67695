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
using EducationUI;

public class RuleManager
{
    public EducationNode mainNode;
    public void addRule(Rule rule) { throw new NotImplementedException(); }
    public void stop() { throw new NotImplementedException(); }
    public void update(float dt) { throw new NotImplementedException(); }
    public void updateStatus(GameStatus status) { throw new NotImplementedException(); }
    public RuleManager() { }
}
