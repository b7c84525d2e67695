/*
 * Integer codes that pick TransitionWindow's path: Scene loads through OriginScene, while Window
 * only unloads assets.
 */
using GameLib.NotificationCenter;
using UnityEngine;
using UnityEngine.SceneManagement;
using RewindLib;

public class TransitionType
{
    public const int Scene = 0;
    public const int Window = 1;

    public TransitionType()
    {

    }
}
