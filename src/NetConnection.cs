using UnityEngine;

/// <summary>
/// One link to the server: its strategy's thread pushes each unpacked message into m_msgQueue and
/// the main thread pops them.
/// </summary>
public class NetConnection
{
    public MsgQueue m_msgQueue = new MsgQueue();
    public NETSTATE NetState { get; set; }

    public void SetConnectErrState(string msg)
    {
        NetState = NETSTATE.ns_ConnectErr;
        Debug.Log(msg);
    }

    public void setReconnectState(string msg)
    {
        NetState = NETSTATE.ns_reTry;
        Debug.Log(msg);
    }
}
