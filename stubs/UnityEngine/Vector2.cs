// Stand-in for the Unity engine: only the members this game calls.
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

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;
        public Vector2(float x, float y) { }
        public static Vector2 zero { get; set; }
        public static Vector2 one { get; set; }
        public static Vector2 up { get; set; }
        public static float Angle(Vector2 from, Vector2 to) { throw new NotImplementedException(); }
        public static float Distance(Vector2 a, Vector2 b) { throw new NotImplementedException(); }
        public static Vector2 operator +(Vector2 a, Vector2 b) { throw new NotImplementedException(); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { throw new NotImplementedException(); }
        public static Vector2 operator *(Vector2 a, float d) { throw new NotImplementedException(); }
        public static implicit operator Vector3(Vector2 v) { throw new NotImplementedException(); }
        public static implicit operator Vector2(Vector3 v) { throw new NotImplementedException(); }
    }
}
