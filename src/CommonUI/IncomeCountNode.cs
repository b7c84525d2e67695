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

namespace CommonUI
{
    public class IncomeCountNode : FairyGUI.GComponent
    {
        public IObjectPool objectPool;
        public bool isAdd;
        public bool isDone;
        public void Reload(ObjectKeyCount product, int index, float scale, int mantoId) { throw new NotImplementedException(); }
        public void Stop() { throw new NotImplementedException(); }
    }
}
