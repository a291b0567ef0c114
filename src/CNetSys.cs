/// <summary>
/// Owns the links to the game server: the TCP one and, while a match has it, the UDP one with KCP.
/// Each link gets a new strategy and connection object, so a late message of a closed link is
/// dropped. Each frame every received message goes to CEventMgr.HandleCommond.
/// </summary>
public class CNetSys : CGameSystem
{
    private NetConnection mTcpConn;
    private TcpConnectionStrategy mTcp;
    private NetConnection mUdpConn;
    private UdpConnectionStrategy mUdp;

    public static CNetSys Instance
    {
        get { return CGameRoot.GetGameSystem<CNetSys>(); }
    }

    public bool Connect(string ip, int port)
    {
        Disconnect();
        mTcpConn = new NetConnection();
        mTcp = new TcpConnectionStrategy(mTcpConn);
        return mTcp.Connect(ip, port);
    }

    public void Disconnect()
    {
        StopUdpClient();
        if (mTcp != null)
        {
            mTcp.Disconnect();
            mTcp = null;
            mTcpConn = null;
        }
    }

    public bool IsConnected()
    {
        return mTcp != null && mTcp.IsConnected();
    }

    public void StartUdpClient(int token, string ip, int port)
    {
        StopUdpClient();
        mUdpConn = new NetConnection();
        mUdp = new UdpConnectionStrategy(mUdpConn);
        if (mUdp.Connect(ip, port))
        {
            mUdp.InitKcp(token);
        }
        else
        {
            mUdp = null;
            mUdpConn = null;
        }
    }

    public void StopUdpClient()
    {
        if (mUdp != null)
        {
            mUdp.Disconnect();
            mUdp = null;
            mUdpConn = null;
        }
    }

    public bool IsUdpConnected()
    {
        return mUdp != null && mUdp.IsConnected();
    }

    /// <summary>
    /// A message for UDP goes over TCP while there is no UDP link.
    /// </summary>
    public void SendMsg(byte[] msg, bool useUdp)
    {
        if (useUdp && IsUdpConnected())
        {
            mUdp.SendMsg(msg);
        }
        else if (mTcp != null)
        {
            mTcp.SendMsg(msg);
        }
    }

    public override void SysUpdate()
    {
        bool received = HandleMessages(mTcpConn) | HandleMessages(mUdpConn);
        if (received)
        {
            NetManager.OnReceived();
        }
    }

    public override void SysFinalize()
    {
        Disconnect();
    }

    private bool HandleMessages(NetConnection conn)
    {
        bool received = false;
        byte[] msg;
        while (conn != null && (msg = conn.m_msgQueue.Pop()) != null)
        {
            received = true;
            CEventMgr.Instance.HandleCommond(msg, true);
        }
        return received;
    }
}
