using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Loads the bundles a preload config lists (an XML list of resource paths, read as the other
/// GameConfig files), one a frame; they stay loaded until the config is unloaded.
/// </summary>
public class PreloaderMgr : SingletonO<PreloaderMgr>
{
    public bool mCurrentPreload;
    private Dictionary<string, List<string>> mPreloaded = new Dictionary<string, List<string>>();

    /// <summary>
    /// Reports the share of the list loaded (with null data) after each bundle.
    /// </summary>
    public IEnumerator preload(string configFile, DownUpdating updater)
    {
        List<string> paths = XMLHelper.DeSerializerObjectFromAssert(configFile, typeof(List<string>), LoadDataType.AssetBundleType) as List<string>;
        List<string> names = new List<string>();
        mPreloaded[configFile] = names;
        for (int i = 0; paths != null && i < paths.Count; i++)
        {
            string name = BundleLoaderManager.GetBundleName(paths[i]);
            if (BundleLoaderManager.Instance.LoadAssetBundle(name) != null)
                names.Add(name);
            if (updater != null)
                updater(null, (float)(i + 1) / paths.Count);
            yield return null;
        }
    }

    public void unload(string configFile)
    {
        List<string> names;
        if (!mPreloaded.TryGetValue(configFile, out names))
            return;
        for (int i = 0; i < names.Count; i++)
            BundleLoaderManager.Instance.UnloadAssetBundle(names[i], false);
        mPreloaded.Remove(configFile);
    }
}
