using System;
using UnityEngine;

/// <summary>
/// A bundle held by an ABManager. RefCount counts the instances made from its assets.
/// </summary>
public class LoadedAssetBundle
{
    public AssetBundle mAssetBundle;
    public int RefCount;
    private UnityEngine.Object[] mAssets;

    public LoadedAssetBundle(AssetBundle bundle)
    {
        mAssetBundle = bundle;
    }

    /// <summary>
    /// Loads every asset at once, so that they can still be had after the bundle is unloaded.
    /// </summary>
    public void MapAssets()
    {
        mAssets = mAssetBundle.LoadAllAssets();
    }

    /// <summary>
    /// The asset of that name (any asset for an empty name) and type, or null.
    /// </summary>
    public UnityEngine.Object LoadAsset(string name, Type type = null)
    {
        type = type ?? typeof(UnityEngine.Object);
        if (mAssets != null)
            return Array.Find(mAssets, a => type.IsInstanceOfType(a) && (string.IsNullOrEmpty(name) || string.Equals(a.name, name, StringComparison.OrdinalIgnoreCase)));
        return mAssetBundle != null ? mAssetBundle.LoadAsset(name, type) : null;
    }

    public void UnLoadBundle(bool unloadAllLoadedObjects)
    {
        if (mAssetBundle != null)
        {
            mAssetBundle.Unload(unloadAllLoadedObjects);
            mAssetBundle = null;
        }
    }
}
