/*
 * Makes FairyGUI create CustomLoader wherever a loader is constructed.
 */
using UnityEngine;
using FairyGUI;

public class CustomLoaderBinder
{
    public CustomLoaderBinder()
    {
    }

    public static void BindAll()
    {
        UIObjectFactory.SetLoaderExtension(typeof(CustomLoader));
    }
}
