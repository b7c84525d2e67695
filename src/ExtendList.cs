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

public class ExtendList<T>
{
    public int Count { get; set; }
    public T this[int index] { get { throw new NotImplementedException(); } }
    public T[] ToArray { get; set; }
    public void Add(T item) { throw new NotImplementedException(); }
    public void Clear() { throw new NotImplementedException(); }
    public int RemoveAll(Predicate<T> match) { throw new NotImplementedException(); }
    public ExtendList() { }
}
