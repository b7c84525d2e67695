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

public static class JsonParse
{
    public static string SerializeObject(object value) { throw new NotImplementedException(); }
    public static T DeserializeObject<T>(string value) { throw new NotImplementedException(); }
}
