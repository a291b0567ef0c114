/// <summary>
/// An event raised through CEventMgr.TriggerEvent. Its id is any enum value or integer; the
/// handlers read up to two parameters.
/// </summary>
public partial class CGameEvent : IEvent
{
    private int mEventID;
    private object mParam1;
    private object mParam2;

    public CGameEvent(object eventID, object param1 = null, object param2 = null)
    {
        mEventID = System.Convert.ToInt32(eventID);
        mParam1 = param1;
        mParam2 = param2;
    }

    public int GetEventID()
    {
        return mEventID;
    }

    public object GetParam1()
    {
        return mParam1;
    }

    public object GetParam2()
    {
        return mParam2;
    }
}
