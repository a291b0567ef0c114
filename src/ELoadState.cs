/// <summary>
/// Six values; WebInQueue is 0, so default(ELoadState) is WebInQueue, not Done.
/// </summary>
public enum ELoadState
{
    WebInQueue,
    Done,
    WebDownLoadError,
    WebLoadError,
    CacheLoadError,
    UserCancel,
}
