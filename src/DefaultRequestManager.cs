/*
 * Keeps ABRequest objects in two lists: every live request, unique by mUrlPath, and a queue of
 * those still waiting to be fetched. Callers add requests, take them from the queue head and run
 * DownLoadCo, which downloads through WWW with a timeout and a no-progress check, then hands the
 * bytes to the overridable LoadObject. Failed downloads are only left in an error state.
 * UpdateLoadState, polled separately, requeues them while retries remain, finishes them otherwise,
 * and disposes and drops requests that reached Done.
 */
using System;
using System.Collections;
using UnityEngine;

public class DefaultRequestManager : IABRequestManagent
{
    /// <summary>
    /// Every live request, including ones downloading or finished but not yet collected by
    /// UpdateLoadState.
    /// </summary>
    protected BetterList<ABRequest> m_Request;
    protected BetterList<ABRequest> m_DownLoad;
    /// <summary>
    /// Scratch list so that Done requests are removed from m_Request after the scan and not during
    /// it, where removal would shift the indices being walked.
    /// </summary>
    protected BetterList<ABRequest> m_Removes;

    public static float cMinDownloadSpeed2G = 10;		// 小于 10KB/s	    那么就算断开吧	//--------不加限制
    public static float cMinDownloadSpeedWifi = 30;	// 小于 30KB/s	    那么就算断开吧	//--------不加限制
    public static float cMaxDownloadConnectTime = 3;	//最长无返回 时间	//--------等同 no progress
    public static float cRetryLimitTime = 10;          // 重新下载的时间	//--------不加限制

    public DefaultRequestManager()
    {
        m_Request = new BetterList<ABRequest>();
        m_DownLoad = new BetterList<ABRequest>();
        m_Removes = new BetterList<ABRequest>();
    }

    public bool HasRequest(ABRequest request)
    {
        return m_Request.Contains(request);
    }
    public void RemoveRequest(ABRequest request)
    {
        if (request != null)
        {
            request.Dispose();
            m_Request.Remove(request);
            m_DownLoad.Remove(request);
        }
    }
    private ABRequest GetRequest(string name)
    {
        for (int i = 0; i < m_Request.size; ++i)
        {
            if (m_Request[i] != null && m_Request[i].mUrlPath.Equals(name))
            {
                return m_Request[i];
            }
        }

        return null;
    }
    /// <summary>
    /// Deduplicates by exact URL: a second call with the same name returns the existing request and
    /// does not enqueue it again.
    /// </summary>
    public ABRequest AddRequest(string name)
    {
        ABRequest request = GetRequest(name);

        if (request == null)
        {
            request = new ABRequest();
            request.mUrlPath = name;
            m_Request.Add(request);
            m_DownLoad.Add(request);
        }

        return request;
    }
    public ABRequest GetFirstRequest()
    {
        if (m_DownLoad.size > 0)
        {
            return m_DownLoad[0];
        }

        return null;
    }
    /// <summary>
    /// Assumes a non-empty queue, so check GetFirstRequest or GetDownSize first.
    /// </summary>
    public void RemoveFirstRequest()
    {
        m_DownLoad.RemoveAt(0);
    }
    /// <summary>
    /// Leaves all three lists null, so the manager can't be used again afterwards; the other
    /// methods would throw.
    /// </summary>
    public void RemoveAll()
    {
        if (m_Request != null)
        {
            for (int i = 0; i < m_Request.size; ++i)
            {
                if (m_Request[i] != null)
                {
                    m_Request[i].Dispose();
                    m_Request[i] = null;
                }
            }
            m_Request.Release();
            m_Request = null;
        }
        if (m_DownLoad != null)
        {
            m_DownLoad.Release();
            m_DownLoad = null;
        }
        if (m_Removes != null)
        {
            m_Removes.Release();
            m_Removes = null;
        }
    }
    
    //实际上这里的释放资源包的内存的
    private static int cDownCount;
    /// <summary>
    /// Settles failed and finished requests on each call: cache failures are retried from the web
    /// at once, web failures use up mLeftRetryTimes, and Done requests are disposed and removed.
    /// </summary>
    public void UpdateLoadState()
    {
        for (int i = 0; i < m_Request.size; ++i)
        {
            ABRequest request = m_Request[i];

            if (request.mLoadState == ELoadState.CacheLoadError)
            {
                request.Dispose();
                ABHelper.DeleteFile(request.mPath);
                // The cached copy is gone, so the URL is rebuilt from mPath as a remote address
                // and the request rejoins the download queue.
                request.mUrlPath = ABPathHelper.GetUrlRealPath(request.mPath, false);
                request.mLoadState = ELoadState.WebInQueue;
                m_DownLoad.Add(request);
            }
            else if (request.mLoadState == ELoadState.WebDownLoadError || request.mLoadState == ELoadState.WebLoadError)
            {
                // Example: with mLeftRetryTimes 2 a request is requeued twice, and the third
                // failure ends it with OutOfTime.
                if (request.mLeftRetryTimes > 0)
                {
                    request.mLeftRetryTimes -= 1;
                    request.mLoadError = ELoadReqError.None;
                    request.mLoadState = ELoadState.WebInQueue;
                    m_DownLoad.Add(request);
                    Debug.Log("检测下载失败情况: " + request.mUrlPath + "  剩余次数 " + request.mLeftRetryTimes   );
                }
                else
                {
                    request.mLoadError = ELoadReqError.OutOfTime;
                    request.LoadDone();
                    Debug.Log("下载资源超时: " + request.mUrlPath + " limit time: " + request.mLimitTime);
                }
            }

            if (request.mLoadState == ELoadState.Done)
            {
                m_Removes.Add(request);
            }
        }

        if (m_Removes != null && m_Removes.size > 0)
        {
            for (int i = 0; i < m_Removes.size; ++i)
            {
                m_Removes[i].Dispose();
                m_Request.Remove(m_Removes[i]);

                // cDownCount is static, shared by all manager instances: on every third removal it
                // resets to 0, unused assets are unloaded and a GC is forced.
                cDownCount++;
                if (cDownCount > 2)
                {
                    cDownCount = 0;
                    Resources.UnloadUnusedAssets();
                    GC.Collect();
                }
            }
            m_Removes.Clear();
        }
    }
    public int GetDownSize()
    {
        return m_DownLoad.size;
    }

    /// <summary>
    /// A timeout, stall or non-404 error leaves WebDownLoadError for UpdateLoadState to retry,
    /// while 404 and user cancel finish the request right away.
    /// </summary>
    public virtual IEnumerator DownLoadCo(ABRequest request)
    {
        using (new CDownLoadCntHolder())
        {
            //当断网的时候，这个文件会以字符串形式返回
            request.mWWW = new WWW(request.mUrlPath);
            // The limit is five times the helper's estimate; example: an estimate of 4 gives 20
            // seconds.
            request.mLimitTime = ABHelper.GetDownLoadLimitTime(request) * 5;
            request.mBeginTime = Time.time;
            // Setting mLoadState to UserCancel during the wait stops the loop at its next check.
            while ((!request.mWWW.isDone) && string.IsNullOrEmpty(request.mWWW.error) && request.mLoadState != ELoadState.UserCancel)
            {

                request.mProgress = request.mWWW.progress;
                yield return null;

                //超时
                if (Time.time - request.mBeginTime > request.mLimitTime)
                {
                    Debug.Log("www out of time : " + request.mUrlPath + "  limitTime : " + request.mLimitTime);
                    //如果大于10秒，就判定下载器失败
                    if (request.mLimitTime > 10f)
                        request.mLeftRetryTimes = 0;
                    request.mLoadState = ELoadState.WebDownLoadError;
                    request.mLoadError = ELoadReqError.OutOfTime;
                    break;
                }

                //检测下载速度
                if (Time.time - request.mBeginTime > 3f)
                {
                    if (request.mProgress <= 0)
                    {
                        Debug.Log("www out of time progress : " + request.mUrlPath);
                        request.mLoadState = ELoadState.WebDownLoadError;
                        request.mLoadError = ELoadReqError.OutOfTime;
                        break;
                    }
                }
            }

            if (request.mLoadState == ELoadState.UserCancel)
            {
                Debug.Log("www userCancel: " + request.mUrlPath);
                request.mLoadError = ELoadReqError.UserCancel;
                request.LoadDone();
                request.Dispose();
            }
            else if (request.mLoadState == ELoadState.WebDownLoadError)
            {
                request.Dispose();
            }
            else if (!string.IsNullOrEmpty(request.mWWW.error))
            {
                Debug.Log(String.Format("www.error: {0}, {1}", request.mUrlPath, request.mWWW.error));
                // A missing file won't appear on retry, so the request finishes with NotFound
                // instead of being requeued.
                if (request.mWWW.error.StartsWith("404"))
                {
                    request.mLoadError = ELoadReqError.NotFound;
                    request.LoadDone();
                    request.Dispose();
                }
                else
                {
                    request.mLoadState = ELoadState.WebDownLoadError;
                    request.Dispose();
                }

            }
            else
            {
                LoadObject(request);
                request.LoadDone();
            }
        }
    }
    /// <summary>
    /// The base behaviour keeps the raw bytes in mObject, or null when there is no WWW; subclasses
    /// override it to cache files or build bundles.
    /// </summary>
    public virtual void LoadObject(ABRequest request)
    {
        //以二进制保存数据 
        request.mObject = request.mWWW != null ? request.mWWW.bytes : null;
    }
}
