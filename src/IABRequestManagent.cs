using System.Collections;

/// <summary>
/// A queue of requests of one kind; ABRequestManager starts their downloads.
/// </summary>
public interface IABRequestManagent
{
    ABRequest AddRequest(string name);
    ABRequest GetFirstRequest();
    void RemoveFirstRequest();
    void UpdateLoadState();
    IEnumerator DownLoadCo(ABRequest request);
}
