using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tracks the bundles a scene loads: EnterScene and ExitScene note the loaded bundles, Analyse
/// logs those loaded in between and still held.
/// </summary>
public class ResourceAnalyseManager : SingletonO<ResourceAnalyseManager>
{
    private List<string> mEnterBundles = new List<string>();
    private List<string> mExitBundles = new List<string>();

    public void EnterScene()
    {
        mEnterBundles = ABManager.Instance.GetLoadedNames();
    }

    public void ExitScene()
    {
        mExitBundles = ABManager.Instance.GetLoadedNames();
    }

    public void Analyse()
    {
        for (int i = 0; i < mExitBundles.Count; i++)
        {
            if (!mEnterBundles.Contains(mExitBundles[i]))
                Debug.Log("scene bundle still loaded: " + mExitBundles[i]);
        }
    }
}
