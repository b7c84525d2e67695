/*
 * Loads a set of FairyGUI packages through CacheManager for a window and reports completion once.
 * In synced mode Load registers every package and fires the callback before it returns. Otherwise
 * each package's load callback bumps a counter, and the last one marks the source loaded and fires
 * the callback. RemovePackage releases the same package names.
 */
using System;
using UnityEngine;
using FairyGUI;
using GameLib;
using GameLib.NotificationCenter;

internal class BaseUISource : IUISource
{
    bool _loaded;
    bool _synced;
    string[] _packages;
    UILoadCallback _callback;
    int _packageLoadedCount;

    public string fileName { get; set; }
    public bool loaded { get { return _loaded; } }

    public BaseUISource(bool synced, params string[] packages)
    {
        _synced = synced;
        _packages = packages;
    }

    public void Load(UILoadCallback callback)
    {
        _loaded = false;
        _callback = callback;
        // Reset so that a repeated Load counts from zero. In async mode with no packages,
        // AddPackage is never called, so the callback never fires.
        this._packageLoadedCount = 0;
        if (_synced)
        {
            for (var i = 0; i < _packages.Length; i++)
            {
                CacheManager.AddPackage(_packages[i], null);
            }
            _loaded = true;
            _callback();
        }
        else
        {
            for (var i = 0; i < _packages.Length; i++)
            {
                CacheManager.AddPackage(_packages[i], PackageLoadCallback);
            }
        }
    }

    private void PackageLoadCallback(UnityEngine.Object asset)
    {
        this._packageLoadedCount++;
        if (this._packageLoadedCount >= this._packages.Length)
        {
            _loaded = true;
            _callback();
        }
    }

    public void RemovePackage()
    {
        for (var i = 0; i < _packages.Length; i++)
        {
            CacheManager.RemovePackage(_packages[i]);
        }
    }
}
