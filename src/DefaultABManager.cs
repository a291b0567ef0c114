using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the loaded bundles by name; a bundle is unloaded when asked, whatever its RefCount.
/// </summary>
public class DefaultABManager
{
    protected Dictionary<string, LoadedAssetBundle> mBundles = new Dictionary<string, LoadedAssetBundle>();

    /// <summary>
    /// A bundle already held under that name stays; the new copy is dropped.
    /// </summary>
    public LoadedAssetBundle AddLoadedBundle(string name, AssetBundle bundle)
    {
        LoadedAssetBundle lab = GetLoadedBundle(name);
        if (lab != null)
        {
            bundle.Unload(false);
            return lab;
        }
        lab = new LoadedAssetBundle(bundle);
        mBundles[name] = lab;
        return lab;
    }

    public LoadedAssetBundle GetLoadedBundle(string name)
    {
        LoadedAssetBundle lab;
        if (mBundles.TryGetValue(name, out lab) && lab.mAssetBundle != null)
            return lab;
        return null;
    }

    public bool IsLoaded(string name)
    {
        return GetLoadedBundle(name) != null;
    }

    public List<string> GetLoadedNames()
    {
        List<string> names = new List<string>();
        foreach (var item in mBundles)
        {
            if (item.Value.mAssetBundle != null)
                names.Add(item.Key);
        }
        return names;
    }

    public virtual void UnLoadBundle(string name, bool unloadAllLoadedObjects)
    {
        LoadedAssetBundle lab;
        if (mBundles.TryGetValue(name, out lab))
        {
            lab.UnLoadBundle(unloadAllLoadedObjects);
            mBundles.Remove(name);
        }
    }

    /// <summary>
    /// Unloads every bundle that no instance refers to.
    /// </summary>
    public virtual void UnLoadUnReference()
    {
        List<string> names = GetLoadedNames();
        for (int i = 0; i < names.Count; i++)
        {
            if (mBundles[names[i]].RefCount <= 0)
                UnLoadBundle(names[i], false);
        }
    }
}
