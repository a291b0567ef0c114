using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Queues downloads; ScheduleLoadStream starts the queued ones and UpdateLoadState finishes those
/// whose transfer has ended. CResourceSys runs both every frame.
/// </summary>
public class ABRequestManager : SingletonO<ABRequestManager>
{
    private List<ABRequest> mWaiting = new List<ABRequest>();
    private List<ABRequest> mLoading = new List<ABRequest>();

    public ABRequest AddRequest(string urlPath, ERequestType type)
    {
        ABRequest request = new ABRequest();
        request.mUrlPath = urlPath;
        mWaiting.Add(request);
        return request;
    }

    public void ScheduleLoadStream()
    {
        for (int i = 0; i < mWaiting.Count; i++)
        {
            mWaiting[i].mWWW = new WWW(mWaiting[i].mUrlPath);
            mLoading.Add(mWaiting[i]);
        }
        mWaiting.Clear();
    }

    public void UpdateLoadState()
    {
        for (int i = mLoading.Count - 1; i >= 0; i--)
        {
            ABRequest request = mLoading[i];
            if (!request.mWWW.isDone)
                continue;
            mLoading.RemoveAt(i);
            if (string.IsNullOrEmpty(request.mWWW.error))
            {
                request.mObject = request.mWWW.bytes;
            }
            else
            {
                request.mLoadError = ELoadReqError.NotFound;
                Debug.Log("download failed: " + request.mUrlPath + " " + request.mWWW.error);
            }
            request.Dispose();
            request.LoadDone();
        }
    }
}
