using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Loads the bundles a preload config lists (an XML list of resource paths, read as the other
/// GameConfig files) through BUNDLE requests; they stay loaded until the config is unloaded.
/// </summary>
public class PreloaderMgr : SingletonO<PreloaderMgr>
{
    public bool mCurrentPreload;
    private Dictionary<string, List<string>> mPreloaded = new Dictionary<string, List<string>>();

    /// <summary>
    /// Reports the share of the bundles loaded (with null data) each frame until all are done.
    /// </summary>
    public IEnumerator preload(string configFile, DownUpdating updater)
    {
        List<string> paths = XMLHelper.DeSerializerObjectFromAssert(configFile, typeof(List<string>), LoadDataType.AssetBundleType) as List<string>;
        List<string> names = new List<string>();
        List<ABRequest> requests = new List<ABRequest>();
        mPreloaded[configFile] = names;
        for (int i = 0; paths != null && i < paths.Count; i++)
        {
            string name = BundleLoaderManager.GetBundleName(paths[i]);
            names.Add(name);
            if (ABManager.Instance.IsLoaded(name))
                continue;
            ABRequest request = ABRequestManager.Instance.AddRequest(BundleLoaderManager.Instance.GetBundlePath(name), ERequestType.BUNDLE);
            request.mPath = name;
            requests.Add(request);
        }
        while (true)
        {
            int done = requests.FindAll(r => r.IsDone).Count;
            if (updater != null)
                updater(null, requests.Count == 0 ? 1f : (float)done / requests.Count);
            if (done == requests.Count)
                yield break;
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
