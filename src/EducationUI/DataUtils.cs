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

public class DataUtils
{
    public static Type getType(string className) { throw new NotImplementedException(); }
    public Dictionary<string, SkillConfigObject> unitSkillConfig { get; set; }
    public T getObject<T>(string className) { throw new NotImplementedException(); }
    public T getSkillActivator<T>(Type type, object[] args) { throw new NotImplementedException(); }
}
