/*
 * Brings the local resource cache up to date with remote manifests made of path*md5*size lines.
 * The base manifest is downloaded and parsed first, then the diff manifest when its folder
 * differs, and both are merged with diff entries winning. The merged manifest is compared with the
 * local one to find new or changed files and files no longer listed. The fetch list goes to
 * VersionFileDownload, and afterwards the merged manifest is saved as the new local one.
 * mbDownSuccess carries each download's outcome between the coroutines, so the steps must run in
 * the order updateVersion gives them.
 */
using UnityEngine;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class VersionFileManager : SingleTonGO<VersionFileManager>
{
    public static string versionNo = string.Empty;
    public static string localVerMD5File = "VersionMD5.txt";
    /// <summary>
    /// These names are also matched with Contains against request paths to tell base from diff
    /// manifest, and BundleRequestManager uses them to choose file-based loading.
    /// </summary>
    public static string RemoteBaseMD5File = "BaseMD5.txt";

    public static string RemoteDiffMD5File = "DiffMD5.txt";
    //这是资源包的后缀
    static string suffix = ".manifest";

    public DownUpdating Updating;

    /// <summary>
    /// Creates the singleton on demand: it returns null while CGameRoot has no root object, and
    /// otherwise replaces any same-named GameObject with a fresh one carrying the component under
    /// the root.
    /// </summary>
    public static VersionFileManager Instance
    {
        get
        {
            if(SingleTonGO<VersionFileManager>.Me == null)
            {
                if (CGameRoot.GameRootObject == null)
                    return null;

                GameObject obj = GameObject.Find(typeof(VersionFileManager).ToString());
                if(obj != null)
                {
                    GameObject.DestroyImmediate(obj);
                }

                obj = new GameObject(typeof(VersionFileManager).ToString());
                obj.AddComponent<VersionFileManager>();
                if(CGameRoot.GameRootObject != null)
                    obj.transform.SetParent( CGameRoot.GameRootObject.transform);
            }

            return SingleTonGO<VersionFileManager>.Me;
        }
    }
    /// <summary>
    /// 版本更新基本流程：先请求base的md5清单，version申请diff的清单，然后整合成一个被请求的md5版本清单
    /// </summary>
    /// <returns></returns>
    public IEnumerator updateVersion()
    {
        // The manifest step must finish first, because everything after it depends on
        // mbDownSuccess and the dictionaries it fills.
        yield return StartCoroutine(Instance.updateVersionChanges());
        if(mbDownSuccess)
        {
            // The progress callback forwards each value to Updating, and the full remote manifest
            // is passed along with the fetch list.
            VersionFileDownload.Instance.InitDownloadInfo(new List<FileVer>(mUpdateMD5s.Values), (x) =>
            {
                Updating(LoadingUIManager.DownLoadShowInfo, x);
            }, mRemoteVersionMD5s);
            yield return StartCoroutine(VersionFileDownload.Instance.DownLoadCo());
            VersionFileDownload.Instance.Clear();
            // Runs after the download whatever its result, so the next run's compare starts from
            // the merged remote manifest.
            save2LocalVersionMD5s();
        }
    }
    //更新本地版本号
    private IEnumerator updateVersionChanges()
    {
        // If the base download fails, mbDownSuccess stays false and nothing below runs.
        yield return StartCoroutine(tryDownloadVersionMd5s(ABPathHelper.BasePackPath + "/" + RemoteBaseMD5File, 3));
        // When the diff path equals the base path there is no separate diff, and merge gets
        // whatever mRemoteDiffMD5s already holds, which is null on a first run.
        if(mbDownSuccess && !ABPathHelper.BasePackPath.Equals(ABPathHelper.FTPDiffPath))
        {
            yield return StartCoroutine(tryDownloadVersionMd5s(ABPathHelper.FTPDiffPath + "/" + RemoteDiffMD5File, 3));
        }
        if (mbDownSuccess)
        {
            // Each result is a new dictionary; example: local {a:m1, b:m1, d:m1} and remote {a:m1,
            // b:m2, c:m1} give updates {b, c} and deletions {d}.
            loadLocalVersionMD5s();
            //整合成版本MD5列表
            mRemoteVersionMD5s = merge(mRemoteBaseMD5s, mRemoteDiffMD5s);
            //比较  更新列表
            mUpdateMD5s = compare(mLocalVersionMD5s, mRemoteVersionMD5s);
            //比较  删除列表
            mDelMD5s = sub(mLocalVersionMD5s, mRemoteVersionMD5s);
        }
    }

    private IEnumerator tryDownloadVersionMd5s(string remotePath, int tryTimes)
    {
        yield return StartCoroutine(downloadVersionsMD5sV1(remotePath, tryTimes));
    }
    //下载远程的Md5
    private IEnumerator downLoadVersionMD5s(string remotePath)
    {
        // Alternative fetch through ABRequestManager; mPath keeps the unstamped path because
        // onDownLoadVerMD5Finished picks base or diff by matching file names in it.
        StringBuilder remoteFileUrl = new StringBuilder(remotePath);
        
        // 附加的时间戳，用于确保加载最新的版本清单
        remoteFileUrl.Append(System.DateTime.Now.ToString("?yyyyMMddHHmmss"));
        
        ABRequest request = ABRequestManager.Instance.AddRequest(remoteFileUrl.ToString(), ERequestType.DEFAULT);
        request.Finished = onDownLoadVerMD5Finished;
        request.mPath = remotePath;

        // Polls each frame until the request reports IsDone, with no timeout of its own.
        while (!request.IsDone)
            yield return null;
    }

    /// <summary>
    /// Reset to false at the start of each manifest download and set true by
    /// onDownLoadVerMD5Finished before parsing, so a parse exception still leaves it true.
    /// </summary>
    public bool mbDownSuccess = false;
    //最新版本的md5
    private Dictionary<string, FileVer> mRemoteVersionMD5s;
   
    private Dictionary<string, FileVer> mRemoteBaseMD5s;
    private Dictionary<string, FileVer> mRemoteDiffMD5s;

    //暂时用来存储本地版本号的
    private Dictionary<string, FileVer> mLocalVersionMD5s;
    //最新版本更新的列表
    private Dictionary<string, FileVer> mUpdateMD5s;
    //最新版本删除列表
    private Dictionary<string, FileVer> mDelMD5s;

    //单个进度
    private int mAllCount;
    /// <summary>
    /// Counts files finished in fully successful batches; together with mAllCount it gives
    /// DownUpdating's overall fraction.
    /// </summary>
    private int mDoneCount;

    private float mTimeStart;
    private float mTimeEnd;

    /// <summary>
    /// Batch size for updateVersionFile: this many requests run together before the next batch
    /// starts.
    /// </summary>
    private int mGroupCount = 4;

    ABRequestList mLoadReqList = new ABRequestList();

    /// <summary>
    /// Fetches one manifest with its own WWW, outside the request managers, in up to tryTimes
    /// attempts of at most 20 seconds each. Example: three timeouts cost about a minute and leave
    /// mbDownSuccess false, since the parser never runs.
    /// </summary>
    private IEnumerator downloadVersionsMD5sV1( string path,  int tryTimes = 3)
    {
        StringBuilder urlPath = new StringBuilder(path);
        // 确保清除缓存
        urlPath.Append(System.DateTime.Now.ToString("?yyyyMMddHHmmss"));

        var request = new ABRequest();
        request.mPath = path;
        request.mUrlPath = urlPath.ToString();
        float maxDownloadTime = 20;
        mbDownSuccess = false;

        //尝试3次
        int curTryTimes = 0;
        while (curTryTimes < tryTimes)
        {
            bool success = true;
            float startTime = Time.time;
            request.mLoadState = ELoadState.WebInQueue;
            request.mLoadError = ELoadReqError.None;
            // The using block disposes each attempt's WWW, including one abandoned on timeout.
            using (WWW www = new WWW(request.mUrlPath))
            {
                while (!www.isDone)
                {
                    float val = Time.time - startTime;
                    if (val > maxDownloadTime)
                    {
                        request.mLoadState = ELoadState.WebDownLoadError;
                        request.mLoadError = ELoadReqError.OutOfTime;
                        success = false;
                        break;
                    }

                    yield return null;
                }
                // An attempt counts only if it beat the limit and WWW reports no error, and only
                // then are the bytes parsed.
                if (success && string.IsNullOrEmpty(www.error))
                {
                    request.mObject = www.bytes;
                    onDownLoadVerMD5Finished(request);
                }
                else
                    success = false;
            }
            if (success)
                break;
            curTryTimes++;
        }
    }

    //下载md5列表
    private void onDownLoadVerMD5Finished( object data)
    {
        // It also serves as a request's Finished callback, which passes an object; anything that
        // isn't an ABRequest is ignored.
        ABRequest request = data as ABRequest;
        if (request == null)
        {
            return;
        }
        // An errored request clears mbDownSuccess and shows a message with the URL before
        // returning.
        if (request.IsError)
        {
            mbDownSuccess = false;
            string desc = string.Format("下载文件出错:{0}",request.mUrlPath);
            DebugLog.Log(desc);
            ApplicationHelper.ShowMsg(desc);
            return;
        }

        //读取清单的文件.
        try
        {
            mbDownSuccess = true;
            using (MemoryStream ms = new MemoryStream((byte[])request.mObject))
            {
                using (StreamReader reader = new StreamReader(ms))
                {
                    Dictionary<string, FileVer> md5Dic;
                    bool isBase = true;
                
                    string dest = reader.ReadLine();

                    // The target dictionary is chosen by file name in mPath, with base checked
                    // first; any other manifest is dropped after a log.
                    if (request.mPath.Contains(RemoteBaseMD5File))
                    {
                        mRemoteBaseMD5s = new Dictionary<string, FileVer>();
                        md5Dic = mRemoteBaseMD5s;
                        isBase = true;
                    }
                    else if (request.mPath.Contains(RemoteDiffMD5File))
                    {
                        mRemoteDiffMD5s = new Dictionary<string, FileVer>();
                        md5Dic = mRemoteDiffMD5s;
                        isBase = false;
                    }
                    else
                    {
                        DebugLog.Logqs("unknow remote version md5s");
                        return;
                    }
                    int curCount = 0;
                    while (dest != null)
                    {
                        curCount++;
                        // Example: the entry "ui/main.ab*abc123*2048" gives a FileVer with path
                        // ui/main.ab, MD5 abc123 and size 2048; entries with fewer than three
                        // fields are skipped.
                        string[] temp = dest.Split('*');
                        //读取本地为空
                        if (temp.Length > 2)
                        {
                            //判断是不是ios的清单
                            if (!temp[0].EndsWith(suffix))
                            {
                                //路径必须位于缓存目录之内
                                if (!isCacheRelativePath(temp[0]))
                                {
                                    Debug.LogWarning("清单中的路径无效: " + temp[0]);
                                }
                                else
                                {
                                    // int.Parse on a bad size, or Add on a duplicate path, throws;
                                    // the catch below then keeps the entries read so far and drops
                                    // the rest of the file.
                                    FileVer ver = new FileVer(temp[0], temp[1], int.Parse(temp[2]), isBase, false);
                                    md5Dic.Add(ver.mPath, ver);
                                }
                            }
                        }


                        //读取下一行
                        dest = reader.ReadLine();
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            Debug.LogWarning("解析MD5码的时候出现问题，需要检测文件格式是否正确: " + ex.Message);
        }
    }
    //清单中的路径是相对于缓存目录的，不能是绝对路径，也不能包含 ".."
    private static bool isCacheRelativePath(string path)
    {
        // Rejects null, empty and rooted paths, then any segment that is exactly "..", splitting
        // on both separators; example: "a/../b" fails and "a/b..c" passes.
        if (string.IsNullOrEmpty(path) || Path.IsPathRooted(path))
            return false;
        foreach (string part in path.Split('/', '\\'))
        {
            if (part == "..")
                return false;
        }
        return true;
    }

    /// <summary>
    /// 加载本地的MD5码
    /// </summary>
    private void loadLocalVersionMD5s()
    {
        // Always starts empty, so a missing local file makes every remote entry look new to
        // compare.
        mLocalVersionMD5s = new Dictionary<string, FileVer>();
        //读取本地的版本md5码
        string localPath = ApplicationHelper.GetCombinePath(ABPathHelper.LocalCacheDataPath, localVerMD5File);
        if (File.Exists(localPath))
        {
            try
            {
                using (FileStream fs = new FileStream(localPath, FileMode.Open))
                {
                    using (StreamReader reader = new StreamReader(fs))
                    {
                        string dest = reader.ReadLine();
                        while (dest != null)
                        {
                            string[] temp = dest.Split('*');
                            //读取本地为空
                            if (temp.Length > 2)
                            {
                                //判断是不是ios的清单
                                if (!temp[0].EndsWith(suffix))
                                {
                                    // Uses the same format as the remote manifests, but every
                                    // entry is marked as base and the paths are not checked.
                                    FileVer ver = new FileVer(temp[0], temp[1], int.Parse(temp[2]), true, false);
                                    mLocalVersionMD5s.Add(ver.mPath, ver);
                                }
                            }
                            //读取下一行
                            dest = reader.ReadLine();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A malformed entry stops reading; entries before it stay, so later files count as
                // missing locally.
                Debug.LogWarning("解析本地的MD5码出现问题： " + ex.Message);
            }

        }
    }

    /// <summary> 整合 </summary>
    Dictionary<string,FileVer> merge(Dictionary<string,FileVer> baseDic, Dictionary<string, FileVer> diffDic )
    {
        Dictionary<string, FileVer> ret = new Dictionary<string, FileVer>(baseDic );
        if (diffDic != null)
        {
            foreach (var de in diffDic)
            {
                if (ret.ContainsKey(de.Key))
                {
                    ret[de.Key] = de.Value;
                }
                else
                {
                    ret.Add(de.Key, de.Value);
                }
            }
        }
        return ret;
    }


    /// <summary>
    /// 比较两个清单。 返回remote 中 所有mMD5和localDic里 不一样的值。 这将成为下载的目标
    /// </summary>
    Dictionary<string, FileVer> compare(Dictionary<string, FileVer> localDic, Dictionary<string, FileVer> remoteDic)
    {
        Dictionary<string, FileVer> ret = new Dictionary<string, FileVer>();
        foreach( var de in remoteDic)
        {
            if (localDic.ContainsKey(de.Key))
            {

                // Entries missing locally are always added, while present ones are added only when
                // the MD5 differs; size is not compared.
                if (localDic[de.Key].mMD5 != de.Value.mMD5 )
                {
                    ret.Add(de.Key, de.Value);
                }
            }
            else
            {
                ret.Add(de.Key, de.Value);
            }
        }


        return ret;
    }
    /// <summary>
    /// Returns the keys present locally but absent from the remote manifest, that is, the files it
    /// no longer lists.
    /// </summary>
    Dictionary<string, FileVer> sub(Dictionary<string, FileVer> localDic, Dictionary<string, FileVer> remoteDic)
    {
        Dictionary<string, FileVer> ret = new Dictionary<string, FileVer>();

        foreach (var de in localDic)
        {
            if (!remoteDic.ContainsKey(de.Key))
            {
                ret.Add(de.Key, de.Value);
            }
        }
        return ret;
    }
   
    public void DownUpdating(object data, float fProgress)
    {
        // Example: 8 files done, the current file at 0.5 and 20 in all give (8 + 0.5) / 20 =
        // 0.425. This is float division, so mAllCount 0 gives infinity or NaN rather than an
        // exception.
        float process = (mDoneCount + fProgress) / mAllCount;
        if (Updating != null)
            Updating(LoadingUIManager.DownLoadShowInfo, process);
    }

    private IEnumerator updateVersionFile()
    {
        Debug.Log("start update version");

        // Entries for which CheckIsNeedDownload returns true are left out of the fetch list.
        List<FileVer> srcMD5s = new List<FileVer>(mUpdateMD5s.Values);
        List<FileVer> verMD5s = new List<FileVer>();
        for (int i = 0; i < srcMD5s.Count; i++)
        {
            if (VersionFileDownload.CheckIsNeedDownload(srcMD5s[i]))
                continue;
            verMD5s.Add(srcMD5s[i]);
        }

        // The progress ceiling scales RandMax by the share of update entries actually fetched.
        LoadingUIManager.Instance.HighProgress = (float)verMD5s.Count / srcMD5s.Count * VersionFileDownload.RandMax();

        mAllCount = verMD5s.Count;
        if (mAllCount > 0)
        {
            Debug.Log(mAllCount + "files need to be updated");
            mTimeStart = Time.realtimeSinceStartup;
            mLoadReqList.Updating = DownUpdating;

            bool bHaveError = false;

            // Example: 10 files in batches of 4 run as indices 0–3, 4–7 and 8–9, and each batch
            // waits for all its requests.
            for (int groupStartIdx = 0; groupStartIdx < mAllCount; groupStartIdx += mGroupCount)
            {
                bHaveError = false;
                int maxIdx = Mathf.Min(mAllCount, groupStartIdx + mGroupCount);
                for (int i = groupStartIdx; i < maxIdx; ++i)
                {
                    string strUrlPath = ABPathHelper.GetUrlRealPath(verMD5s[i].mPath,verMD5s[i].mIsBase);
                    var request = ABRequestManager.Instance.AddRequest(strUrlPath, ERequestType.PRELOAD);
                    request.mPath = verMD5s[i].mPath;
                    request.mFileSize = verMD5s[i].mSize;
                    mLoadReqList.AddLoadRequest(request);
                }
                while (!mLoadReqList.AllDone)
                    yield return null;

                for (int i = 0; i < mLoadReqList.Requests.size; ++i)
                {
                    if (mLoadReqList.Requests[i].IsError)
                    {
                        bHaveError = true;
                        Debug.Log("资源下载错误: " + mLoadReqList.Requests[i].mPath);
                    }
                    else
                    {
                        // Maps result i back to verMD5s by offset, which assumes Requests keeps
                        // insertion order and is emptied by Reset after each batch.
                        int idx = groupStartIdx + i;
                        verMD5s[idx].mHasDown = true;
                    }
                }
                mLoadReqList.Reset();

                // A batch with any failure marks its successes but adds nothing to mDoneCount and
                // is not retried; the next batch still runs.
                if (bHaveError)
                    continue;

                mDoneCount += maxIdx - groupStartIdx;

            }

            mTimeEnd = Time.realtimeSinceStartup;
            Debug.Log(mDoneCount + "files were completely updated");
            Debug.Log("下载耗时 : " + Mathf.Abs(mTimeEnd - mTimeStart));
            Debug.Log("当前版本: " + versionNo);
        }
        Debug.Log("end update version");
    }
    //保存成本地的文件格式
    private void save2LocalVersionMD5s()
    {
        // Writes nothing when the remote manifest is empty, so the old local file is kept.
        if (mRemoteVersionMD5s.Count > 0)
        {
            Debug.Log("save2LocalVersionMD5s");
            ABHelper.DeleteFile(localVerMD5File);
            string filePath = ApplicationHelper.GetCombinePath(ABPathHelper.LocalCacheDataPath, localVerMD5File);

            //这是为了防止删除之后再创建的时候报错，因为删除之后文件夹里没有md5文件了，就报空
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            }

            // FileMode.Create truncates any existing file, and entries use the same path*md5*size
            // format that loadLocalVersionMD5s reads back.
            using (FileStream fs = new FileStream(filePath, System.IO.FileMode.Create))
            {
                using( StreamWriter sw = new StreamWriter(fs))
                {
                    foreach (var item in mRemoteVersionMD5s)
                    {
                        sw.WriteLine(string.Format("{0}*{1}*{2}", item.Value.mPath, item.Value.mMD5, item.Value.mSize));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clears and drops every dictionary and destroys the request list; updateVersionFile would
    /// then fail on the null list, so don't start another update after this.
    /// </summary>
    public void UnLoad()
    { 
        if (mRemoteVersionMD5s != null)
        {
            mRemoteVersionMD5s.Clear();
            mRemoteVersionMD5s = null;
        }
        if (mRemoteBaseMD5s != null)
        {
            mRemoteBaseMD5s.Clear();
            mRemoteBaseMD5s = null;
        }
        if (mRemoteDiffMD5s != null)
        {
            mRemoteDiffMD5s.Clear();
            mRemoteDiffMD5s = null;
        }
        if (mLocalVersionMD5s != null)
        {
            mLocalVersionMD5s.Clear();
            mLocalVersionMD5s = null;
        }
        if (mUpdateMD5s != null)
        {
            mUpdateMD5s.Clear();
            mUpdateMD5s = null;
        }
        if (mDelMD5s != null)
        {
            mDelMD5s.Clear();
            mDelMD5s = null;
        }
        if (mLoadReqList != null)
        {
            mLoadReqList.Destroy();
            mLoadReqList = null;
        } 
    }
}
