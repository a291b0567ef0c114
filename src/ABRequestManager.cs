using System.Collections.Generic;

/// <summary>
/// Queues requests, each with the manager of its ERequestType. ScheduleLoadStream starts queued
/// downloads, at most cMaxDownCount at a time, as coroutines of the game root; UpdateLoadState
/// retries or ends the failed ones. CResourceSys runs both every frame.
/// </summary>
public class ABRequestManager : SingletonO<ABRequestManager>
{
    public static int cMaxDownCount = 4;

    private Dictionary<ERequestType, IABRequestManagent> mManagers = new Dictionary<ERequestType, IABRequestManagent>
    {
        { ERequestType.DEFAULT, new DefaultRequestManager() },
        { ERequestType.PRELOAD, new PreloadRequestManager() },
        { ERequestType.BUNDLE, new BundleRequestManager() },
        { ERequestType.ICON, new IConRequestManager() },
    };

    /// <summary>
    /// A request for the same URL still queued or running is handed back instead of a new one.
    /// </summary>
    public ABRequest AddRequest(string urlPath, ERequestType type)
    {
        return mManagers[type].AddRequest(urlPath);
    }

    public void ScheduleLoadStream()
    {
        foreach (IABRequestManagent manager in mManagers.Values)
        {
            ABRequest request = manager.GetFirstRequest();
            while (request != null && CDownLoadCntHolder.Count < cMaxDownCount && CGameRoot.Instance != null)
            {
                manager.RemoveFirstRequest();
                CGameRoot.Instance.StartCoroutine(manager.DownLoadCo(request));
                request = manager.GetFirstRequest();
            }
        }
    }

    public void UpdateLoadState()
    {
        foreach (IABRequestManagent manager in mManagers.Values)
            manager.UpdateLoadState();
    }
}
