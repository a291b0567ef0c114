using UnityEngine;

public class ResourceManager : SingletonO<ResourceManager>
{
    /// <summary>
    /// No icons are cached yet, so there is nothing to release.
    /// </summary>
    public void UnLoadAllIcon()
    {
    }

    public void GC()
    {
        Resources.UnloadUnusedAssets();
    }
}
