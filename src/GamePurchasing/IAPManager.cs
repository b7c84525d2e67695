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

namespace GamePurchasing
{
    public class IAPManager
    {
        public static IAPManager Instance { get; set; }
        public bool NeedRestoreButton() { throw new NotImplementedException(); }
        public void RestorePurchasedProducts(Action<bool> callback) { throw new NotImplementedException(); }
        public void SendMail(string subject, string body, string footer, string okTitle, string cancelTitle, string title) { throw new NotImplementedException(); }
    }
}
