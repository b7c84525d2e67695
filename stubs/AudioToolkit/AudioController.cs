// Stand-in for ClockStone Audio Toolkit: only the members this game calls.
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

public class AudioController : ClockStone.SingletonMonoBehaviour<AudioController>
{
    public bool isAdditionalAudioController;
    public bool musicEnabled { get; set; }
    public bool soundMuted { get; set; }
    public static AudioObject GetCurrentMusic() { throw new NotImplementedException(); }
    public static AudioItem GetAudioItem(string audioID) { throw new NotImplementedException(); }
    public static void EnableMusic(bool b) { throw new NotImplementedException(); }
    public static void SetCategoryVolume(string name, float volume) { throw new NotImplementedException(); }
    public static AudioObject PlayMusic(string audioID, float volume, float delay) { throw new NotImplementedException(); }
    public static void PauseMusic() { throw new NotImplementedException(); }
    public static void UnpauseMusic() { throw new NotImplementedException(); }
    public static void StopMusic() { throw new NotImplementedException(); }
    public static void MuteSound(bool mute) { throw new NotImplementedException(); }
    public static AudioObject Play(string audioID, float volume, float delay, float startTime) { throw new NotImplementedException(); }
    public static void Stop(string audioID) { throw new NotImplementedException(); }
    public static void PauseCategory(string categoryName) { throw new NotImplementedException(); }
    public static void UnpauseCategory(string categoryName) { throw new NotImplementedException(); }
    public static void StopCategory(string categoryName) { throw new NotImplementedException(); }
}
