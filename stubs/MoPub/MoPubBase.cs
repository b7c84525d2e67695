// Stand-in for the MoPub SDK: only the members this game calls.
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

public class MoPubBase
{
    public enum LogLevel
    {
        MPLogLevelNone
    }
    public class MediatedNetwork
    {
    }
    public struct SdkConfiguration
    {
        public string AdUnitId;
        public MoPubBase.LogLevel LogLevel;
        public MoPubBase.MediatedNetwork[] MediatedNetworks;
        public SdkConfiguration() { }
    }
    public class SupportedNetwork : MoPubBase.MediatedNetwork
    {
        public class AdMob : MoPubBase.SupportedNetwork
        {
            public AdMob() { }
        }
        public class AppLovin : MoPubBase.SupportedNetwork
        {
            public AppLovin() { }
        }
        public class Facebook : MoPubBase.SupportedNetwork
        {
            public Facebook() { }
        }
        public class Unity : MoPubBase.SupportedNetwork
        {
            public Unity() { }
        }
        public class Vungle : MoPubBase.SupportedNetwork
        {
            public Vungle() { }
        }
    }
}
