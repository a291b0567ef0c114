/*
 * Keeps a handler list for each event id, filled and emptied by the systems' event maps, and
 * TriggerEvent calls the list for an event's id. A handler added twice runs twice, and each
 * removal drops one copy.
 */
using System.Collections.Generic;

/// <summary>
/// Hands each triggered event to every handler registered for its id, in the order registered.
/// </summary>
public partial class CEventMgr : SingletonO<CEventMgr>
{
    private Dictionary<int, List<DGameEventHandle>> mHandles = new Dictionary<int, List<DGameEventHandle>>();

    public void AddEventMap(SEventData[] eventMap)
    {
        if (eventMap == null)
            return;
        for (int i = 0; i < eventMap.Length; i++)
        {
            List<DGameEventHandle> handles;
            if (!mHandles.TryGetValue(eventMap[i].mEventID, out handles))
            {
                handles = new List<DGameEventHandle>();
                mHandles.Add(eventMap[i].mEventID, handles);
            }
            handles.Add(eventMap[i].mHandle);
        }
    }

    public void RemoveEventMap(SEventData[] eventMap)
    {
        if (eventMap == null)
            return;
        for (int i = 0; i < eventMap.Length; i++)
        {
            List<DGameEventHandle> handles;
            // Ids that were never added are skipped.
            if (mHandles.TryGetValue(eventMap[i].mEventID, out handles))
                handles.Remove(eventMap[i].mHandle);
        }
    }

    public void TriggerEvent(CGameEvent evt)
    {
        List<DGameEventHandle> handles;
        if (!mHandles.TryGetValue(evt.GetEventID(), out handles))
            return;
        // Copies the list so that a handler adding or removing handlers during the call leaves
        // this loop intact; such changes take effect from the next trigger.
        DGameEventHandle[] current = handles.ToArray();
        for (int i = 0; i < current.Length; i++)
            current[i](evt);
    }
}
