/*
 * Fetches the channel configuration file from the server, then derives version state and download
 * paths from it for the current channel. SysEnter starts a per-frame pump of ABRequestManager, and
 * SysEnterCo downloads the file with timeouts and retries. A successful download deserializes the
 * XML, updates the version flags and force-update settings, then builds the base and diff URLs in
 * ABPathHelper. Cleanup helpers free the config, assets and managed memory.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;


//渠道资源管理类
public class CResourceSys : CGameSystem
{  
    // 全局变量 Begin
    public bool bEqualBigVersion = true;
    /// <summary>
    /// initVerInfo resets both flags to true and recomputes them each time a channel file arrives.
    /// </summary>
    public bool bEqualSmallVersion = true;
    //全局变量 End

    static CResourceSys _Instance;
    /// <summary>
    /// Fetched from CGameRoot on first access and cached after that.
    /// </summary>
    public static CResourceSys Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = CGameRoot.GetGameSystem<CResourceSys>();                   
            }
            return _Instance;
        }
    }

    ChannelConfig mChannelCfg;    
    int mCurrentTryTimes;
    /// <summary>
    /// LoadCfgCo sets this to true before each attempt. downloadChannelFile or
    /// RequestChannelFinished clears it on failure.
    /// </summary>
    bool mCfgLoadSucess = false;
    bool mLoadStreamStop = false;

    public override bool SysEnter()
    {
        StartCoroutine(StartLoadStreamCo());
        return true;
    }

    /// <summary>
    /// Runs every frame while mLoadStreamStop is false, updating request states before scheduling
    /// further loads.
    /// </summary>
    IEnumerator StartLoadStreamCo()
    {
        while (!mLoadStreamStop)
        {
            ABRequestManager.Instance.UpdateLoadState();
            ABRequestManager.Instance.ScheduleLoadStream();
            yield return null;
        }
    }

    public override IEnumerator SysEnterCo()
    {               
        Debug.Log("FTP地址:" + CGameCfg.UrlBasePath);
        mCurrentTryTimes = 0;
        // After a failed first attempt, up to three retries follow, one second apart. The
        // coroutine then ends whether or not a retry succeeded. Example: fail, fail, succeed
        // breaks out of the loop with mCurrentTryTimes at 2.
        while (!mCfgLoadSucess)
        {
            Debug.Log("<color=green>准备加载FTP服务器的配置文件</color>");
            yield return StartCoroutine(LoadCfgCo());
            if (!mCfgLoadSucess)
            {
                Debug.Log("<color=green>下载配置信息错误,开始重试</color>");
                while (mCurrentTryTimes < 3)
                {
                    yield return new WaitForSeconds(1);
                    mCurrentTryTimes++;
                    yield return StartCoroutine(LoadCfgCo());
                    if (mCfgLoadSucess)
                        break;
                }
                yield break;
            }
        }
    }

    IEnumerator LoadCfgCo()
    {
        mCfgLoadSucess = true;
        yield return StartCoroutine(LoadChannelCfgCo());
    }

    //下载渠道配置表
    public IEnumerator LoadChannelCfgCo()
    {
        StringBuilder rootChannelCfgPath = new StringBuilder();
        rootChannelCfgPath.Append(CGameCfg.UrlBasePath);
        rootChannelCfgPath.Append("/");

        if (CGameCfg.DoPathHash)
            rootChannelCfgPath.Append(ABPathHelper.HashPath(CGameCfg.ChannelFile));
        else
            rootChannelCfgPath.Append(CGameCfg.ChannelFile);

        // Appends the current time as a query string, so requests made in different seconds use
        // different URLs.
        rootChannelCfgPath.Append(System.DateTime.Now.ToString("?yyyyMMddHHmmss"));
        Debug.Log("添加发送渠道信息的请求: " + rootChannelCfgPath);
        yield return StartCoroutine(downloadChannelFile(rootChannelCfgPath));
    }


    private IEnumerator downloadChannelFile(StringBuilder urlpath, int tryTimes = 3)
    {
        ABRequest request = new ABRequest();
        // Seconds allowed per attempt, measured with Time.time, so the limit follows the game's
        // time scale.
        float maxDownloadTime = 20.0f;
        bool downloaded = false;

        int curTryTimes = 0;
        while (curTryTimes < tryTimes)
        {
            // success becomes false only on timeout, so only a timeout leads to another attempt. A
            // finished download with an error ends the loop with downloaded still false.
            bool success = true;
            float beginTime = Time.time;
            using (WWW www = new WWW(urlpath.ToString()))
            {
                while (!www.isDone)
                {
                    if (Time.time - beginTime > maxDownloadTime)
                    {
                        request.mLoadState = ELoadState.WebDownLoadError;
                        request.mLoadError = ELoadReqError.OutOfTime;
                        success = false;
                        break;
                    }
                    yield return null;
                }

                if (success && string.IsNullOrEmpty(www.error))
                {
                    request.mObject = www.bytes;
                    downloaded = true;
                    RequestChannelFinished(request);
                }
            }
            if (success)
                break;
            curTryTimes++;
        }

        // This covers both exhausted timeouts and a www error. Either one marks the config load as
        // failed, so SysEnterCo retries.
        if (!downloaded)
            mCfgLoadSucess = false;
    }

    private void RequestChannelFinished(object data)
    {
        ABRequest req = data as ABRequest;
        if (req != null)
        {
            if (req.IsError)
            {
                Debug.Log("下载渠道信息出错");
                mCfgLoadSucess = false;
            }
            else
            {
                Debug.Log("<color=green>渠道信息文件更新成功</color>");
                mChannelCfg = XMLHelper.Deserialize<ChannelConfig>((byte[])req.mObject);
                // initVerInfo runs before initFTPPath because it may replace
                // VersionFileManager.versionNo, which initFTPPath uses for the diff path.
                initVerInfo();
                initFTPPath();
            }
        }
    }

    void initVerInfo()
    {
        if (mChannelCfg == null)
            return;

        bEqualBigVersion = true;
        bEqualSmallVersion = true;
        ChannelType nChannelID = CGameRoot.Instance.GetChannel;

        //判断资源包版本是否一致        
        string channelVer = mChannelCfg.GetVersionByID(nChannelID);
        // A differing channel version replaces the local one and clears bEqualSmallVersion.
        if (!channelVer.Equals(VersionFileManager.versionNo))
        {
            VersionFileManager.versionNo = channelVer;
            bEqualSmallVersion= false;
        }

        //如果包版本 太落后于 远程包需要TIP客户升级当前游戏
        ApplicationHelper.ForceUpdateUrl = mChannelCfg.GetUrlByID(nChannelID);
        // The channel URL is a default that the channel info's Url replaces when the app is older
        // than ForceUpdateAppVer. Example: appVer 5 with ForceUpdateAppVer 6 sets bEqualBigVersion
        // false and IsForceUpdate true, while appVer 6 leaves both untouched. IsForceUpdate is
        // only set here, never cleared.
        ChannelInfo info = mChannelCfg.GetChannelInfoByID(nChannelID);
        if (info != null)
        {
            int appVer = AppVerConfig.GetAppVer(nChannelID);
            if (appVer < info.ForceUpdateAppVer)
            {
                bEqualBigVersion = false;
            }
            if (appVer < info.ForceUpdateAppVer)
            {
                ApplicationHelper.IsForceUpdate = true;
                ApplicationHelper.ForceUpdateUrl = info.Url;
            }
        }
    }

    //需要显示网络线路
    public bool IsNeedShowInnerServer
    {
        // True only when the app version is strictly above ForceUpdateAppVer. Equal versions
        // return false, as does a missing config or channel entry.
        get
        {
            if (mChannelCfg == null)
                return false;

            ChannelType nChannelID = CGameRoot.Instance.GetChannel;
            ChannelInfo info = mChannelCfg.GetChannelInfoByID(nChannelID);
            if (info != null)
            {
                int appVer = AppVerConfig.GetAppVer(nChannelID);
                if (appVer > info.ForceUpdateAppVer)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Builds two URLs under the channel's root path: BasePackPath ends in the channel's
    /// BaseResVer, and FTPDiffPath ends in the current versionNo. Example: base B, root R,
    /// BaseResVer 3 and versionNo 5 give B/R/3 and B/R/5. Nothing changes when the config or
    /// channel entry is missing.
    /// </summary>
    public void initFTPPath()
    {
        if (mChannelCfg == null)
            return;

        ChannelType nChannelID = CGameRoot.Instance.GetChannel;
        ChannelInfo info = mChannelCfg.GetChannelInfoByID(nChannelID);
        if (info != null)
        {
            StringBuilder lSBRootUrl = new StringBuilder(CGameCfg.UrlBasePath);

            lSBRootUrl.Append("/");
            lSBRootUrl.Append(mChannelCfg.GetRootPathByID(nChannelID));
            lSBRootUrl.Append("/");

            lSBRootUrl.Append(info.BaseResVer);

            ABPathHelper.BasePackPath = lSBRootUrl.ToString();

            StringBuilder lSBRootDiffUrl = new StringBuilder(CGameCfg.UrlBasePath);

            lSBRootDiffUrl.Append("/");
            lSBRootDiffUrl.Append(mChannelCfg.GetRootPathByID(nChannelID));
            lSBRootDiffUrl.Append("/");

            lSBRootDiffUrl.Append(VersionFileManager.versionNo);
            ABPathHelper.FTPDiffPath = lSBRootDiffUrl.ToString();
        }
    } 

    /// <summary>
    /// Frees unused Unity assets, then forces a managed collection and waits for pending
    /// finalizers.
    /// </summary>
    public void GC()
    {
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
        System.GC.WaitForPendingFinalizers();
    }

    public override void SysFinalize()
    {
        if (mChannelCfg != null)
        {
            mChannelCfg.Clear();
            mChannelCfg = null;
        }

        UnReferenceResources();
        GC();
    }

    /// <summary>
    /// Scene-change cleanup: icons and manager caches are released first, then the collections run,
    /// and ResourceAnalyseManager.EnterScene is notified last.
    /// </summary>
    public void UnLoadChangeScene()
    {
        ResourceManager.Instance.UnLoadAllIcon();        
        UnReferenceResources();
        ResourceManager.Instance.GC();
        SingletonO<MyLuaSrv>.Instance.GC();
        GC();

        SingletonO<ResourceAnalyseManager>.Instance.EnterScene();
    }

    public void UnReferenceResources()
    {
        Object[] allMat = Resources.FindObjectsOfTypeAll<Material>();
        for (int i = 0; i < allMat.Length; i++)
        {
            allMat[i] = null;
        }
        Object[] allTex = Resources.FindObjectsOfTypeAll<Texture>();
        for (int i = 0; i < allTex.Length; i++)
        {
            allTex[i] = null;
        }
    }
}
