using System;
using UnityEngine;

/// <summary>
/// One download: from mUrlPath, for the resource mPath. mObject holds the bytes once done.
/// </summary>
public class ABRequest
{
    public string mPath;
    public string mUrlPath;
    public object mObject;
    public int mFileSize;
    public WWW mWWW;
    public ELoadState mLoadState = ELoadState.WebInQueue;
    public ELoadReqError mLoadError = ELoadReqError.None;
    public int mLeftRetryTimes = 3;
    public float mBeginTime;
    public float mLimitTime;
    public float mProgress;
    public Action<object> Finished;

    public bool IsDone
    {
        get { return mLoadState == ELoadState.Done; }
    }

    public bool IsError
    {
        get { return mLoadError != ELoadReqError.None; }
    }

    public void LoadDone()
    {
        mLoadState = ELoadState.Done;
        // Finished receives the request itself; ABRequestList uses this to count completions.
        if (Finished != null)
            Finished(this);
    }

    public void Dispose()
    {
        if (mWWW != null)
        {
            mWWW.Dispose();
            mWWW = null;
        }
    }
}
