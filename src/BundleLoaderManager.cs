using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Loads bundles from the cache, else from the package, each after the bundles it depends on, and
/// hands them to ABManager.
/// </summary>
public class BundleLoaderManager : SingletonO<BundleLoaderManager>
{
    private Dictionary<string, string[]> mDependencies = new Dictionary<string, string[]>();

    /// <summary>
    /// The bundle name of a resource path: lower-cased (unless toLower is false), with
    /// ABPathHelper.ResourcePrefix and ResourceSuffix added where missing.
    /// </summary>
    public static string GetBundleName(string path, bool toLower = true)
    {
        string name = path.Replace('\\', '/');
        if (toLower)
            name = name.ToLower();
        if (!name.StartsWith(ABPathHelper.ResourcePrefix))
            name = ABPathHelper.ResourcePrefix + name;
        if (!name.EndsWith(ABPathHelper.ResourceSuffix))
            name = name + ABPathHelper.ResourceSuffix;
        return name;
    }

    public string GetBundlePath(string name)
    {
        string cachePath = ApplicationHelper.GetCombinePath(ABPathHelper.LocalCacheDataPath, name);
        if (File.Exists(cachePath))
            return cachePath;
        return Application.streamingAssetsPath + "/" + ABPathHelper.platformFolder + "/" + name;
    }

    /// <summary>
    /// Reads the manifest's lines "bundle*dependency*dependency...".
    /// </summary>
    public void SetDependencies(string manifest)
    {
        mDependencies.Clear();
        foreach (string line in manifest.Split('\n'))
        {
            string[] names = line.Trim().Split('*');
            if (names.Length > 1)
                mDependencies[names[0]] = names;
        }
    }

    /// <summary>
    /// The loaded bundle, or null when it is neither in the cache nor in the package.
    /// </summary>
    public LoadedAssetBundle LoadAssetBundle(string name)
    {
        LoadedAssetBundle lab = ABManager.Instance.GetLoadedBundle(name);
        if (lab != null)
            return lab;
        string[] names;
        if (mDependencies.TryGetValue(name, out names))
        {
            for (int i = 1; i < names.Length; i++)
                LoadAssetBundle(names[i]);
        }
        AssetBundle bundle = AssetBundle.CreateFromFile(GetBundlePath(name));
        return bundle != null ? ABManager.Instance.AddLoadedBundle(name, bundle) : null;
    }

    public void UnloadAssetBundle(string name, bool unloadAllLoadedObjects)
    {
        ABManager.Instance.UnLoadBundle(name, unloadAllLoadedObjects);
    }
}
