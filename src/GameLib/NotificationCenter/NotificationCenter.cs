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

namespace GameLib.NotificationCenter
{
    public class NotificationCenter
    {
        public static NotificationCenter Default { get; set; }
        public void Register(string name, object observer, NotificationCallback callback) { throw new NotImplementedException(); }
        public void RemoveRegister(object observer) { throw new NotImplementedException(); }
        public void RemoveRegister(string name, object observer, NotificationCallback callback = null) { throw new NotImplementedException(); }
        public void Post(string name, object source = null, object userInfo = null, bool async = false) { throw new NotImplementedException(); }
    }
}
