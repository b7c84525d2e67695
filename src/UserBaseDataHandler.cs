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

public class UserBaseDataHandler
{
    public GameBaseUserData GameBaseUserData { get; set; }
    public event Action LoginEndEvent;
    public event Action FacebookLoginFailEvent;
    public event Action FacebookLoginEndEvent;
    public void LoginStart() { throw new NotImplementedException(); }
    public void UpdateRestaurantName(string name) { throw new NotImplementedException(); }
}
