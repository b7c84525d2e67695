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

namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;
        public static Scene GetActiveScene() { throw new NotImplementedException(); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { throw new NotImplementedException(); }
        public static void LoadScene(string sceneName) { throw new NotImplementedException(); }
    }
}
