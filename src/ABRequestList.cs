/// <summary>
/// A group of downloads started together; Updating reports the share of the group that is done.
/// </summary>
public class ABRequestList
{
    public DownUpdating Updating;
    public BetterList<ABRequest> Requests = new BetterList<ABRequest>();
    private int mDoneCount;

    public bool AllDone
    {
        get
        {
            // AllDone checks each request's state rather than mDoneCount, so an empty list counts
            // as done.
            for (int i = 0; i < Requests.size; i++)
            {
                if (!Requests[i].IsDone)
                    return false;
            }
            return true;
        }
    }

    public void AddLoadRequest(ABRequest request)
    {
        // Replaces any earlier Finished handler, so the request reports only to this list.
        request.Finished = OnRequestFinished;
        Requests.Add(request);
    }

    private void OnRequestFinished(object data)
    {
        mDoneCount++;
        if (Updating != null)
            Updating(null, (float)mDoneCount / Requests.size);
    }

    public void Reset()
    {
        Requests.Clear();
        mDoneCount = 0;
    }

    public void Destroy()
    {
        Reset();
        Requests.Release();
    }
}
