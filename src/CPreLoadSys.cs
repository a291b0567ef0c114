/*
 * Drives the startup loading screen. While a preload music object plays, it runs the version
 * update, then the manifest, asset, Lua, table and magic preloads, and finally switches to the
 * login state. When a force update is flagged, it shows the force-update UI instead and stops
 * before any of these steps.
 */
using UnityEngine;
using System.Collections;

public class CPreLoadSys : CGameSystem
{
    GameObject mPreloadMusic;
    public CPreLoadSys()
    {}

    public override bool SysEnter()
    {     
        return true;
    }
    public override IEnumerator SysEnterCo()
    {
        LoadingUIManager.Instance.LoadUI(true);
        GameObject temp = Resources.Load("ConstFolder/Sound/PreloadMusic", typeof(GameObject)) as GameObject;
        // The instance lasts only for the preload run and is destroyed once PreLoadByDiffListCo
        // ends, whether that run reached login or stopped for a force update.
        mPreloadMusic = GameObject.Instantiate(temp) as GameObject;

        yield return StartCoroutine(PreLoadByDiffListCo());

        if (mPreloadMusic != null)
        {
            GameObject.DestroyImmediate(mPreloadMusic, true);
            mPreloadMusic = null;
        }          

        base.SysEnterCo();
    }


    IEnumerator PreLoadByDiffListCo()
    {      
        // CResourceSys.initVerInfo sets this flag when the app is too old. Returning here skips
        // PreLoadData, so the login state is not entered.
        if (ApplicationHelper.IsForceUpdate)
        {
            LoadingUIManager.Instance.ForceUpdate();
            yield break;
        } 
        LoadingUIManager.Instance.SetProgress(0, 0);              
        LoadingUIManager.Instance.UpdateProgress(LoadingUIManager.DownLoadShowInfo, 0);
        
        VersionFileManager.Instance.Updating = new DownUpdating(LoadingUIManager.Instance.UpdateProgress);
        yield return StartCoroutine(VersionFileManager.Instance.updateVersion());
        LoadingUIManager.Instance.SetProgress(LoadingUIManager.Instance.HighProgress, 1);        
        yield return StartCoroutine(PreLoadData());
        VersionFileManager.Instance.UnLoad();
        
        LoadingUIManager.Instance.SetProgress(0,1);  
    }

    public IEnumerator PreLoadData()
    {
        // The manifest is initialised before any preload runs, and login is entered only after
        // both steps finish.
        yield return StartCoroutine(ResourceManager.Instance.InitManifest());
        yield return StartCoroutine(LoadPreLoadData());
        CGameRoot.SwitchToState(EStateType.Login);
    }

    IEnumerator LoadPreLoadData()
    {
        SingletonO<ResChangeManager>.Instance.LoadAllRes();
        // mCurrentPreload stays true across the asset, Lua, table and magic steps and is reset
        // once they finish.
        SingletonO<PreloaderMgr>.Instance.mCurrentPreload = true;        
        LoadingUIManager.Instance.UpdateProgress(LoadingUIManager.LoadAssetShowInfo, 0);
        yield return StartCoroutine(SingletonO<PreloaderMgr>.Instance.preload(ABPathHelper.GamePreLoadConfigFile, new DownUpdating(LoadingUIManager.Instance.UpdateProgress)));
        yield return StartCoroutine(CSluaSys.Instance.preLoadLua());
        TableMgrSys.Instance.LoadTableCoFromLocal();
        yield return StartCoroutine(MagicFileSys.Instance.preLoadMagic(new DownUpdating(LoadingUIManager.Instance.UpdateProgress)));
        SingletonO<PreloaderMgr>.Instance.mCurrentPreload = false;
    }

    public override void SysLeave()
    {
        base.SysLeave();
    }

    /// <summary>
    /// Releases what the preload step loaded: the preload config's resources and the
    /// ResChangeManager resources.
    /// </summary>
    public override void SysFinalize()
    {
        SingletonO<PreloaderMgr>.Instance.unload(ABPathHelper.GamePreLoadConfigFile);
        SingletonO<ResChangeManager>.Instance.UnLoadAll();
        base.SysFinalize();
    }
}
