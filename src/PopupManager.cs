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

public class PopupManager : SingletonData<PopupManager>
{
    public void ShowWindow(IPopupWindow window) { throw new NotImplementedException(); }
    public void HideAllWindow(IPopupWindow exceptWindow) { throw new NotImplementedException(); }
    public IPopupWindow GetTopWindow() { throw new NotImplementedException(); }
    public IPopupWindow GetSecondWindow() { throw new NotImplementedException(); }
    public IPopupWindow GetWindow(string resourceName) { throw new NotImplementedException(); }
    public void TriggerPopupOption(bool value) { throw new NotImplementedException(); }
    public void TriggerAniOption() { throw new NotImplementedException(); }
    public void CheckPopupOption(bool value) { throw new NotImplementedException(); }
    public void CheckWindowOcclusionCulling(IPopupWindow window) { throw new NotImplementedException(); }
    public void ReloadLoadingScene() { throw new NotImplementedException(); }
    public void ReloadEducationScene(string sceneName) { throw new NotImplementedException(); }
    public void CloseLoadingWindow() { throw new NotImplementedException(); }
    public void AddURLScheme(string param) { throw new NotImplementedException(); }
}
