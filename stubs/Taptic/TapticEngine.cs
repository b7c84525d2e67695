// Stand-in for the Taptic engine plug-in: only the members this game calls.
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

public static class TapticEngine
{
    public static void TriggerWarning() { throw new NotImplementedException(); }
    public static void TriggerError() { throw new NotImplementedException(); }
    public static void TriggerSuccess() { throw new NotImplementedException(); }
    public static void TriggerLight() { throw new NotImplementedException(); }
    public static void TriggerMedium() { throw new NotImplementedException(); }
    public static void TriggerHeavy() { throw new NotImplementedException(); }
    public static void TriggerSelectionChange() { throw new NotImplementedException(); }
}
