// Stand-in for UniClipboard: only the members this game calls.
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
using Object = UnityEngine.Object;

public class UniClipboard
{
    public static void SetText(string str) { throw new NotImplementedException(); }
    public static string GetText() { throw new NotImplementedException(); }
}
