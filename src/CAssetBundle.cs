/*
 * Three unload policies over DefaultABManager: CustomABManager unloads only a known bundle whose
 * RefCount is at most 1, NeverUnloadABManager ignores every unload call, and
 * UnLoadABImmdiatelyManager keeps the default behaviour.
 */
using UnityEngine;

//自定义卸载的AssetBundle的Manager
public class CustomABManager : DefaultABManager
{
    public override void UnLoadBundle(string name, bool unloadAllLoadedObjects)
    {
        LoadedAssetBundle lab = GetLoadedBundle(name);
        if (lab != null && lab.RefCount <= 1)
        {
            base.UnLoadBundle(name, unloadAllLoadedObjects);
        }
    }
}

//从不卸载的assetBundle的Manager
public class NeverUnloadABManager : DefaultABManager
{
    public override void UnLoadBundle(string name, bool unloadAllLoadedObjects)
    {

    }
    public override void UnLoadUnReference()
    {

    }
}
public class UnLoadABImmdiatelyManager : DefaultABManager
{
}
