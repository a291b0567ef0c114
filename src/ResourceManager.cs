using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Gets assets and instances from the bundles. An asset whose bundle is in neither the cache nor
/// the package, or is not in its bundle, comes from Resources (bundlePath/name, less the leading
/// "resources/"); with neither, null.
/// </summary>
public class ResourceManager : SingletonO<ResourceManager>
{
    private Dictionary<GameObject, string> mInstances = new Dictionary<GameObject, string>(ReferenceEqualityComparer.Instance);
    private Dictionary<string, Texture2D> mIcons = new Dictionary<string, Texture2D>();

    /// <summary>
    /// Reads the bundles' dependencies from the manifest bundle (named after the platform folder,
    /// holding the text asset AssetBundleManifest); without one no bundle has dependencies.
    /// </summary>
    public IEnumerator InitManifest()
    {
        string path = BundleLoaderManager.Instance.GetBundlePath(ABPathHelper.platformFolder);
        if (!File.Exists(path))
            yield break;
        using (WWW www = new WWW("file://" + path))
        {
            while (!www.isDone)
                yield return null;
            AssetBundle bundle = string.IsNullOrEmpty(www.error) ? AssetBundle.CreateFromMemoryImmediate(www.bytes) : null;
            if (bundle != null)
            {
                TextAsset manifest = bundle.LoadAsset("AssetBundleManifest", typeof(TextAsset)) as TextAsset;
                if (manifest != null)
                    BundleLoaderManager.Instance.SetDependencies(manifest.text);
                bundle.Unload(true);
            }
        }
    }

    public Object LoadAsset(string bundlePath, string name, System.Type type)
    {
        LoadedAssetBundle lab = BundleLoaderManager.Instance.LoadAssetBundle(BundleLoaderManager.GetBundleName(bundlePath));
        Object asset = lab != null ? lab.LoadAsset(name, type) : null;
        if (asset != null)
            return asset;
        string path = bundlePath.ToLower().StartsWith(ABPathHelper.ResourcePrefix) ? bundlePath.Substring(ABPathHelper.ResourcePrefix.Length) : bundlePath;
        return Resources.Load(string.IsNullOrEmpty(name) ? path : path + "/" + name, type);
    }

    /// <summary>
    /// An instance of the prefab, under parent when one is given; it holds its bundle until UnLoad.
    /// </summary>
    public GameObject RGet(string bundlePath, string name = null, Transform parent = null)
    {
        GameObject prefab = LoadAsset(bundlePath, name, typeof(GameObject)) as GameObject;
        if (prefab == null)
            return null;
        GameObject obj = Object.Instantiate(prefab);
        if (parent != null)
            obj.transform.SetParent(parent, false);
        string bundleName = BundleLoaderManager.GetBundleName(bundlePath);
        LoadedAssetBundle lab = ABManager.Instance.GetLoadedBundle(bundleName);
        if (lab != null)
        {
            lab.RefCount++;
            mInstances[obj] = bundleName;
        }
        return obj;
    }

    /// <summary>
    /// Loads the bundle and the asset (name + suffix; the first asset for an empty name) without
    /// making an instance.
    /// </summary>
    public void RGetNoInstance(string bundlePath, string name, string suffix, LoadType type)
    {
        LoadAsset(bundlePath, string.IsNullOrEmpty(name) ? name : name + suffix, typeof(Object));
    }

    public AnimationClip GetAnimationClip(string path, string name = null)
    {
        return LoadAsset(path, name, typeof(AnimationClip)) as AnimationClip;
    }

    /// <summary>
    /// Destroys an instance made by RGet and lets its bundle go once no other instance holds it.
    /// </summary>
    public void UnLoad(GameObject obj, bool unloadAllLoadedObjects = false)
    {
        if (obj == null)
            return;
        string bundleName;
        if (mInstances.TryGetValue(obj, out bundleName))
        {
            mInstances.Remove(obj);
            ABManager.Instance.UnLoadBundle(bundleName, unloadAllLoadedObjects);
            LoadedAssetBundle lab = ABManager.Instance.GetLoadedBundle(bundleName);
            if (lab != null)
                lab.RefCount--;
        }
        Object.Destroy(obj);
    }

    /// <summary>
    /// Unloads the bundle of the path, or every bundle under it when the path names a folder.
    /// </summary>
    public void UnLoad(string path, bool unloadAllLoadedObjects)
    {
        string folder = BundleLoaderManager.GetBundleName(path.TrimEnd('/'));
        folder = folder.Substring(0, folder.Length - ABPathHelper.ResourceSuffix.Length);
        List<string> names = ABManager.Instance.GetLoadedNames();
        for (int i = 0; i < names.Count; i++)
        {
            if (names[i] == folder + ABPathHelper.ResourceSuffix || names[i].StartsWith(folder + "/"))
                ABManager.Instance.UnLoadBundle(names[i], unloadAllLoadedObjects);
        }
    }

    /// <summary>
    /// Puts the icon's texture on the target's UITexture (none when target is null), loading the
    /// icon bundle first from the cache, else from the diff's URL, through an ICON request.
    /// </summary>
    public void LoadIcon(string path, GameObject target)
    {
        string bundleName = BundleLoaderManager.GetBundleName(path);
        Texture2D icon;
        if (mIcons.TryGetValue(bundleName, out icon))
        {
            SetIcon(target, icon);
            return;
        }
        string url = ABHelper.FileInCache(bundleName) ? "file://" + ApplicationHelper.GetCombinePath(ABPathHelper.LocalCacheDataPath, bundleName) : ABPathHelper.GetUrlRealPath(bundleName, false);
        ABRequest request = ABRequestManager.Instance.AddRequest(url, ERequestType.ICON);
        request.mPath = bundleName;
        request.Finished += (data) =>
        {
            Texture2D tex = request.mObject as Texture2D;
            if (tex != null)
                mIcons[bundleName] = tex;
            SetIcon(target, tex);
        };
    }

    private void SetIcon(GameObject target, Texture2D icon)
    {
        UITexture uiTexture = target != null ? target.GetComponent<UITexture>() : null;
        if (uiTexture != null && icon != null)
            uiTexture.mainTexture = icon;
    }

    public void UnLoadAllIcon()
    {
        foreach (var item in mIcons)
            Object.Destroy(item.Value);
        mIcons.Clear();
    }

    public void GC()
    {
        Resources.UnloadUnusedAssets();
    }
}
