public delegate bool DGameEventHandle(IEvent evt);

/// <summary>
/// One entry of a game system's event map: the event id and its handler.
/// </summary>
public struct SEventData
{
    public int mEventID;
    public DGameEventHandle mHandle;

    public SEventData(int eventID, DGameEventHandle handle)
    {
        mEventID = eventID;
        mHandle = handle;
    }

    public SEventData(CGameEvent.CGameEventId eventID, DGameEventHandle handle) : this((int)eventID, handle)
    {
    }
}
