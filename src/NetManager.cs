using System;

public delegate void ConnectCallBack(bool success);

/// <summary>
/// The network calls bound to Lua: the link to the game server through CNetSys, and sends through
/// NetClient.
/// </summary>
public class NetManager
{
    private static string mHost;
    private static int mPort;
    private static ConnectCallBack mConnectCallBack;
    private static Action mOnUpdate;

    /// <summary>
    /// Connects over TCP and tells the callback whether it worked; ReconnectedServer uses the same
    /// host, port and callback again.
    /// </summary>
    public static void GameConn(string host, int port, ConnectCallBack callback)
    {
        mHost = host;
        mPort = port;
        mConnectCallBack = callback;
        bool success = CNetSys.Instance.Connect(host, port);
        if (callback != null)
        {
            callback(success);
        }
    }

    public static void GameServerConn(string host, int port, ConnectCallBack callback)
    {
        GameConn(host, port, callback);
    }

    public static void ReconnectedServer()
    {
        if (mHost != null)
        {
            GameConn(mHost, mPort, mConnectCallBack);
        }
    }

    public static void GameDisConnect(Action exit)
    {
        CloseNetConnect();
        if (exit != null)
        {
            exit();
        }
    }

    public static void CloseNetConnect()
    {
        CNetSys.Instance.Disconnect();
    }

    /// <summary>
    /// Starts the heartbeat and delay counting anew.
    /// </summary>
    public static void ResetServerHeart()
    {
        SingletonO<RalveRix.NetDelayCount>.Instance.Clear();
    }

    /// <summary>
    /// Closes the links and drops the client's buffers.
    /// </summary>
    public static void GameClose()
    {
        CloseNetConnect();
        SingletonO<NetClient>.Instance.ClearSystem();
    }

    /// <summary>
    /// onUpdate is called once in each frame in which messages were received.
    /// </summary>
    public static void GameSetUpdate(Action onUpdate)
    {
        mOnUpdate = onUpdate;
    }

    public static void GameSend(uint head, uint regId, byte[] buffer)
    {
        SingletonO<NetClient>.Instance.Client_SendCommand(head, regId, buffer);
    }

    public static bool GameIsReceiving()
    {
        return CNetSys.Instance.IsConnected();
    }

    public static void OnReceived()
    {
        if (mOnUpdate != null)
        {
            mOnUpdate();
        }
    }
}
