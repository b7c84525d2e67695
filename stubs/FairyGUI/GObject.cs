// Stand-in for FairyGUI: only the members this game calls.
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

namespace FairyGUI
{
    public class GObject
    {
        public string name;
        public DisplayObject displayObject { get; protected set; }
        public GComponent parent { get; set; }
        public GRoot root { get; set; }
        public EventListener onClick { get; set; }
        public EventListener onTouchBegin { get; set; }
        public EventListener onAddedToStage { get; set; }
        public EventListener onRemovedFromStage { get; set; }
        public EventListener onFocusOut { get; set; }
        public float x { get; set; }
        public float y { get; set; }
        public Vector2 xy { get; set; }
        public Vector3 position { get; set; }
        public float width { get; set; }
        public float height { get; set; }
        public Vector2 size { get; set; }
        public float actualWidth { get; set; }
        public float actualHeight { get; set; }
        public Vector2 scale { get; set; }
        public float pivotX { get; set; }
        public float pivotY { get; set; }
        public bool pivotAsAnchor { get; set; }
        public float rotation { get; set; }
        public float alpha { get; set; }
        public bool visible { get; set; }
        public bool touchable { get; set; }
        public int sortingOrder { get; set; }
        public bool isDisposed { get; set; }
        public virtual string text { get; set; }
        public GComponent asCom { get; set; }
        public GButton asButton { get; set; }
        public void SetSize(float wv, float hv) { throw new NotImplementedException(); }
        public void SetScale(float wv, float hv) { throw new NotImplementedException(); }
        public void SetPivot(float xv, float yv) { throw new NotImplementedException(); }
        public void SetPivot(float xv, float yv, bool asAnchor) { throw new NotImplementedException(); }
        public void Center() { throw new NotImplementedException(); }
        public void MakeFullScreen() { throw new NotImplementedException(); }
        public void RequestFocus() { throw new NotImplementedException(); }
        public void InvalidateBatchingState() { throw new NotImplementedException(); }
        public Vector2 TransformPoint(Vector2 pt, GObject targetSpace) { throw new NotImplementedException(); }
        public Rect TransformRect(Rect rect, GObject targetSpace) { throw new NotImplementedException(); }
        public virtual void Dispose() { throw new NotImplementedException(); }
        public GTweener TweenMove(Vector2 endValue, float duration) { throw new NotImplementedException(); }
        public GTweener TweenMoveY(float endValue, float duration) { throw new NotImplementedException(); }
        public GTweener TweenScale(Vector2 endValue, float duration) { throw new NotImplementedException(); }
        public GTweener TweenResize(Vector2 endValue, float duration) { throw new NotImplementedException(); }
        public GTweener TweenFade(float endValue, float duration) { throw new NotImplementedException(); }
    }
}
