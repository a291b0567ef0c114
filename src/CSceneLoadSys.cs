/*
 * Moves the game between scenes and resource sets when this system is entered for a game state.
 * SysEnterCo shows the loading UI and clears pooled sound and effect objects. It then runs
 * LoadSceneData, which reaches the state's scene by way of an empty scene while animating
 * progress, and then LoadGameRes, which unloads and loads the bundle lists that ResChangeManager
 * returns for the old and new resource type. The two coroutines share async, fAmendAddProgress and
 * changeStateType. LoadSceneData picks the progress offset that LoadGameRes continues from, and
 * LoadGameRes records which transition happened so SynStateChange can show the login UI or close
 * the loading UI before notifying Lua.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cmd;
using UnityEngine;
using SLua;

public class CSceneLoadSys : CGameSystem
{
    /// <summary>
    /// LoadGameRes sets this and SynStateChange reads it; SysEnterCo resets it to STATE_NONE at the
    /// start of every entry.
    /// </summary>
    enum CHANGE_STATE_TYPE
    {
        STATE_NONE = 0,             //無。
        STATE_PRELOAD_TO_LOGIN,     //從loading到login。
        STATE_HALL_EXC_FREE,        //hall到free避免底圖黑白

        STATE_FREE_TO_MATCH,        //當前Free跳Match(會有裝面盟)。
    }

    LuaFunction _loadingEndRecvFunc = null;

    /// <summary>
    /// The Lua function is looked up on first access and cached. A null result is looked up again
    /// on the next access, and callers null-check it before calling.
    /// </summary>
    private LuaFunction loadingEndRecvFunc
    {
        get
        {
            if (_loadingEndRecvFunc == null)
            {
                _loadingEndRecvFunc = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.ReceiveLoadingEnd");
            }
            return _loadingEndRecvFunc;
        }
    }

    LuaFunction _checkVersionTipsFunc = null;

    private LuaFunction checkVersionTipsFunc
    {
        get
        {
            if (_checkVersionTipsFunc == null)
            {
                _checkVersionTipsFunc = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.CheckVerisonTips");
            }
            return _checkVersionTipsFunc;
        }
    }

    LuaFunction _showLoginUIFunc = null;

    private LuaFunction showLoginUIFunc
    {
        get
        {
            if (_showLoginUIFunc == null)
            {
                _showLoginUIFunc = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.ShowLoginUI");
            }
            return _showLoginUIFunc;
        }
    }

    //game start load begin
    LuaFunction _ObLodingRecvFunc = null;

    private LuaFunction ObLodingRecvFunc
    {
        get
        {
            if (_ObLodingRecvFunc == null)
            {
                _ObLodingRecvFunc = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.UpdateOBProgress");
            }
            return _ObLodingRecvFunc;
        }
    }
    //game start load end

    public string defalutSceneName = "EmptyScence";
    public string courtScene = "courtSimple";
    public string hallScene = "train";
    public string logoScene = "LOGO";

    /// <summary>
    /// Holds the most recent scene load; the progress property reads it.
    /// </summary>
    private AsyncOperation async = null;
    public string LevelName = string.Empty;
    /// <summary>
    /// A random 0.3 to 0.6 when a non-empty target scene is loaded, otherwise 0. AddResList uses it
    /// to decide whether resource loading fills only the upper part of the bar or all of it.
    /// </summary>
    private float fAmendAddProgress = 0;

    private CSceneLoadSys.CHANGE_STATE_TYPE changeStateType;

    private List<string> outDelList = new List<string>();
    private List<string> outAddList = new List<string>();
    /// <summary>
    /// Reused for every progress report that DownUpdating sends to the server.
    /// </summary>
    private LoadDetailCmd load_detail = new LoadDetailCmd();

    /// <summary>
    /// Starts as Res_None, which LoadGameRes treats as the very first load.
    /// </summary>
    private ResGameType curResGameType = ResGameType.Res_None;

    public override void SysInitial()
    {
    }

    public override bool SysEnter()
    {
        // Graphics quality 0 picks a different court scene.
        if (GameSysManager.graphicsQualityInt == 0)
            courtScene = "courtAndroid_ceshi1";
        else
            courtScene = "courtAndroid";   
        
        SingletonO<MapManager>.Instance.LoadMapConfig(string.Empty);
        return true;
    }

    public override IEnumerator SysEnterCo()
    {
        // Only the PreLoad state passes true to LoadUI.
        if (CGameRoot.CurState == EStateType.PreLoad)
        {
            LoadingUIManager.Instance.LoadUI(true);
        }
        else
        {
            LoadingUIManager.Instance.LoadUI(false);
        }
        this.changeStateType = CHANGE_STATE_TYPE.STATE_NONE;
        Debug.Log("<color=red> DestroySpawnPool: </color>");
        PoolManager.Instance.DestroyDespawnPoolObj();
        PoolManager.Instance.DestroySpawnPool(ELoadType.Sound);
        PoolManager.Instance.DestroySpawnPool(ELoadType.Effect);
        SingletonO<ResourceAnalyseManager>.Instance.ExitScene();
        SingletonO<ResourceAnalyseManager>.Instance.Analyse();
        // Scene loading has to finish first, because it sets fAmendAddProgress, which AddResList
        // builds on. Both coroutines must also finish before the map change and SynStateChange.
        yield return StartCoroutine(LoadSceneData());
        yield return StartCoroutine(LoadGameRes());
        SingletonO<MapManager>.Instance.ChangeMap(LevelName);
        // Runs after LoadGameRes so that changeStateType reflects the transition that just
        // happened.
        SynStateChange();
        base.SysEnterCo();
    }

    private void SynStateChange()
    {
        if (this.changeStateType == CHANGE_STATE_TYPE.STATE_PRELOAD_TO_LOGIN)
        {
            if (showLoginUIFunc != null)
            {
                showLoginUIFunc.call();
            }
        }
        else
        {
            // In Match, and after a hall/free exchange, the loading UI stays open here; SysLeave
            // closes it later.
            if (EnableInState != EStateType.Match && this.changeStateType != CHANGE_STATE_TYPE.STATE_HALL_EXC_FREE)
            {
                LoadingUIManager.Instance.CloseUI();
            }
        }
        
        if (loadingEndRecvFunc != null)
        {
            loadingEndRecvFunc.call(GameStateManager.CurStateType);
        }
    }

     public  IEnumerator LoadSceneData()
     {
         async = null;
         fAmendAddProgress = 0;

         switch (EnableInState)
         {
             case  EStateType.Initial:
             {
                  LevelName = hallScene;
                  break;
             }
             case EStateType.Match:
             {
                 LevelName = (string)SingletonO<RoomData>.Instance.roomScenceNameFunc.call();
                    if (string.IsNullOrEmpty(LevelName))
                    {
                        LevelName = courtScene;
                    }
                    LevelName = courtScene;
                 break;
             }
             case EStateType.PreMatch:
             {
                 LevelName = hallScene;
                  break;
             }
             // States not listed load only the empty scene.
             default:
                 LevelName = defalutSceneName;
                 break;
         }

         if (CameraSys.Instance != null)
         {
             CameraSys.Instance.mMainCamera.enabled = true;
         }


         if (LevelName.Length > 0)
         {
             // If the target scene is already loaded, no scene load happens and only unused assets
             // are unloaded.
             if (!string.Equals(Application.loadedLevelName, LevelName))
             {
                 // The empty scene is loaded first, so the previous scene is replaced before the
                 // target starts loading. When the target is the empty scene itself, the method
                 // stops here.
                 async = Application.LoadLevelAsync(defalutSceneName);
                 while (!async.isDone)
                 {
                     yield return null;
                 }

                 if (!LevelName.Equals(defalutSceneName))
                 {
                     LoadingUIManager.Instance.UpdateProgress(null, 0.0f);
                     yield return new WaitForEndOfFrame();
                     async = Application.LoadLevelAsync(LevelName); 
                     int displayProgress = 0;
                     int toProgress = 0;
                     // With activation off, Unity holds the load at 0.9 progress, so the loop
                     // below ends there and the scene activates only when allowed later.
                     async.allowSceneActivation = false;
                     fAmendAddProgress = UnityEngine.Random.Range(0.3f, 0.6f);
                     while (async.progress < 0.9f)
                     {
                         // Load progress fills only the first half of the bar, one percent per
                         // frame. For example, progress 0.6 gives (int)60/2 = 30, so the display
                         // steps up to 30; the loop exits before reaching 0.9, so it stays below
                         // 45.
                         toProgress = (int)(async.progress * 100) / 2;
                         while (displayProgress < toProgress)
                         {
                             ++displayProgress;
                             LoadingUIManager.Instance.UpdateProgress(null, displayProgress / 100.0f);
                             yield return new WaitForEndOfFrame();
                         }
                         yield return null;
                     }
                     // Next the bar is filled up to the random offset, for example 0.45 gives 45.
                     // If the display is already past the offset (a 0.3 offset after reaching 44),
                     // no steps run. In Match each step also reports its percent to the server.
                     toProgress = (int)(fAmendAddProgress * 100);
                     while (displayProgress < toProgress)
                     {
                         ++displayProgress;
                         LoadingUIManager.Instance.UpdateProgress(null, displayProgress / 100.0f);
                         if (EnableInState == EStateType.Match)
                         {
                             LoadDetailCmd load_detail = new LoadDetailCmd();
                             load_detail.percent = (uint)displayProgress;
                             SingletonO<NetClient>.Instance.Client_SendCommand<Cmd.LoadDetailCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.LOAD_DETAIL_CMD, load_detail, false);
                         }
                         yield return new WaitForEndOfFrame();
                     } 
                     // Activation waits until the bar has reached the offset.
                     async.allowSceneActivation = true;
                     while (!async.isDone)
                     {
                         yield return null;
                     }
                 }
              }
         }
         // Runs after every call, including when the scene did not change.
         Resources.UnloadUnusedAssets();
     }

     public  IEnumerator LoadGameRes()
     {
         // States other than the four below leave the target at Res_None.
         ResGameType tgtResGameType = ResGameType.Res_None;
         bool SendToServer = false;

         switch (EnableInState)
         {
             case EStateType.Login:
                 {
                     tgtResGameType = ResGameType.Res_Login;
                     break;
                 }
             case EStateType.Initial:
                 {
                     tgtResGameType = ResGameType.Res_Hall;
                     break;
                 }
             case EStateType.PreMatch:
                 {
                     tgtResGameType = ResGameType.Res_PreMatch_Free;
                     SendToServer = true;
                     break;
                 }
             case EStateType.Match:
                 {
                     SendToServer = true;
                     if (CharMatchDatas.mCurrentRoomType == RoomType.ROOM_NEWGUIDE)
                     {
                         tgtResGameType = ResGameType.Res_PreMatch_Guide;
                     }
                     else
                     {
                         tgtResGameType = ResGameType.Res_Match;
                     }
                     break;
                 }
         }

         // Nothing is loaded or unloaded when the resource type is unchanged.
         if (tgtResGameType != curResGameType)
         {
             outDelList.Clear();
             outAddList.Clear();
             // The first call does no bundle work. It only marks the Login set as current and
             // flags the preload-to-login transition, so SynStateChange shows the login UI.
             if (curResGameType == ResGameType.Res_None)
             {
                 curResGameType = ResGameType.Res_Login;
                 this.changeStateType = CHANGE_STATE_TYPE.STATE_PRELOAD_TO_LOGIN;
             }
             else
             {
                 /* 屢劤IChangeState*/
                 SingletonO<ResChangeManager>.Instance.getResAddAndDelList(curResGameType, tgtResGameType, ref outDelList, ref outAddList);
                 // Old bundles are unloaded before new ones are added; DelResList also empties
                 // outDelList.
                 this.DelResList(outDelList);

                 if (outAddList.Count > 0)
                 {
                     // The bar jumps to the scene-load offset before resource loading continues
                     // from there.
                     LoadingUIManager.Instance.UpdateProgress(null, this.fAmendAddProgress);
                     yield return StartCoroutine(AddResList(outAddList, SendToServer));
                 }

                 // A switch between hall and free in either direction sets the bar to full
                 // directly, without DownUpdating. It therefore sends no server or observer
                 // report, and its flag keeps the loading UI open in SynStateChange.
                 if ((curResGameType == ResGameType.Res_Hall && tgtResGameType == ResGameType.Res_PreMatch_Free)
                    || (curResGameType == ResGameType.Res_PreMatch_Free && tgtResGameType == ResGameType.Res_Hall))
                 {
                     LoadingUIManager.Instance.UpdateProgress(null, 1.0f);
                     curResGameType = tgtResGameType;
                     this.changeStateType = CHANGE_STATE_TYPE.STATE_HALL_EXC_FREE;
                 }
                 else
                 {
                     // Final 100 percent report; it goes to the server in PreMatch and Match.
                     DownUpdating(null, 1.0f, SendToServer);

                     curResGameType = tgtResGameType;
                     if (curResGameType == ResGameType.Res_Login)
                     {
                         // On entering the login resource set, the channel config is reloaded. If
                         // either the big or small version differs, Lua receives both comparison
                         // results.
                         yield return StartCoroutine(CResourceSys.Instance.LoadChannelCfgCo());
                         bool bEqualBigVer = CResourceSys.Instance.bEqualBigVersion;
                         Debug.Log("bEqualBigVer:::::" + bEqualBigVer);
                         bool bEqualSmallVer = CResourceSys.Instance.bEqualSmallVersion;
                         Debug.Log("bEqualSmallVer:::::" + bEqualSmallVer);
                         if (!bEqualBigVer || !bEqualSmallVer)
                         {
                             
                             if (checkVersionTipsFunc != null)
                             {
                                 checkVersionTipsFunc.call(bEqualBigVer, bEqualSmallVer);
                             }
                         }
                     }
                 }
             }
         }
     }

    /// <summary>
    /// Unloads the bundle named for each path, then empties the passed list, which is the shared
    /// outDelList.
    /// </summary>
    private void DelResList(List<string> strDelList)
    {
        for (int i = 0; i < strDelList.Count; ++i)
        {
            BundleLoaderManager.Instance.UnloadAssetBundle(BundleLoaderManager.GetBundleName(strDelList[i], false), true);
        }
        strDelList.Clear();
    }

     /// <summary>
     /// Loads each path in order, reporting progress after each item.
     /// </summary>
     public  IEnumerator AddResList(List<string> strAddList, bool SendToServer = false)
    {
        for (int i = 0; i < strAddList.Count; ++i)
        {
            // Paths containing "resources/icon" go through LoadIcon; every other path is loaded as
            // a prefab with LoadType.Syn.
            if (strAddList[i].IndexOf("resources/icon") > -1)
            {
                ResourceManager.Instance.LoadIcon(strAddList[i], null);
            }
            else
            {
                ResourceManager.Instance.RGetNoInstance(strAddList[i], string.Empty, ".prefab", LoadType.Syn);
            }
            
            // A frame is yielded after items 0, 3, 6 and so on, so at most three items load
            // between yields.
            if (i%3 == 0)
            {
                yield return null;
            }
            float fPercent = 0;
            if (fAmendAddProgress != 0)
            {
                // With an offset, the list fills half of the bar on top of it, capped at 1. For
                // example, 10 items with offset 0.4 give 5/20 + 0.4 = 0.65 after the fifth item
                // and 0.9 after the last. Without an offset, progress is simply (i+1)/count.
                fPercent = Mathf.Min((i + 1) / (strAddList.Count * 2.0f) + fAmendAddProgress, 1.0f);
            }
            else {
                fPercent = (i + 1)/ (float)strAddList.Count;
            }
            DownUpdating(null, fPercent, SendToServer);
        }
     }

    /// <summary>
    /// Sends one progress value to the loading UI, to Lua as a whole percent while observing or in
    /// guide state, and to the server when asked. For example, 0.65 is sent as 65.
    /// </summary>
    private void DownUpdating(System.Object data, float fProgress, bool SendToServer = false)
    {
        LoadingUIManager.Instance.UpdateProgress(data, fProgress);
        if (SingletonO<CharManager>.Instance.isInOB || ApplicationHelper.GuideState)
        {
            if (ObLodingRecvFunc != null)
            {
                ObLodingRecvFunc.call((UInt32)(fProgress * 100));
            }
        }
        if (SendToServer)
        {
            load_detail.percent = (UInt32)(fProgress * 100);
            SingletonO<NetClient>.Instance.Client_SendCommand<Cmd.LoadDetailCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.LOAD_DETAIL_CMD, load_detail, false);
        }
    }
    
    /// <summary>
    /// Unlike SysEnterCo, these scene switches skip the loading UI and the resource lists, and do
    /// nothing if the scene is already loaded.
    /// </summary>
    public void LimitScenceToDefault()
    {
        if (!Application.loadedLevelName.Equals(hallScene))
        {
            StartCoroutine(ChangeToDefault());
        }
    }

    public void LimitSceneToLogo()
    {
        if (!Application.loadedLevelName.Equals(logoScene))
        {
            StartCoroutine(ChangeToLogo());
        }
    }

    private IEnumerator ChangeToDefault()
    {
        async = Application.LoadLevelAsync(hallScene);
        while (!async.isDone)
        {
            yield return null;
        }
        SingletonO<MapManager>.Instance.ChangeMap(hallScene);
        Resources.UnloadUnusedAssets();
    }

    private IEnumerator ChangeToLogo()
    {
        async = Application.LoadLevelAsync(logoScene);
        while (!async.isDone)
        {
            yield return null;
        }
        SingletonO<MapManager>.Instance.ChangeMap(logoScene);
        Resources.UnloadUnusedAssets();
    }


    /// <summary>
    /// Raw Unity progress of the last scene load, or 0 before any load has started.
    /// </summary>
    public float progress
    {
        get
        {
            if (async != null)
            {
                return async.progress;
            }
            return 0;
        }
    }

    public override void SysLeave()
    {
        LoadingUIManager.Instance.CloseUI();
    }

    /// <summary>
    /// Drops the load-end, version-tips and observer-progress Lua functions, the reused command and
    /// both lists, then unloads map data.
    /// </summary>
    public override void SysFinalize()
    {
        _loadingEndRecvFunc = null;
        _checkVersionTipsFunc = null;
        _ObLodingRecvFunc = null;
        load_detail = null;
        if (outDelList != null)
        {
            outDelList.Clear();
            outDelList = null;
        }
        if (outAddList != null)
        {
            outAddList.Clear();
            outAddList = null;
        }

        SingletonO<MapManager>.Instance.Unload();
        
        base.SysFinalize();
    }
}
