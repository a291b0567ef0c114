using System;

/// <summary>
/// Called once a connect attempt ends, with whether it connected.
/// </summary>
public delegate void ConnectCallBack(bool connected);

/// <summary>
/// The network calls of the Lua side (Lua_NetManager): connect to the game server, send the
/// scripts' messages, hand received ones back to them.
/// </summary>
public class NetManager
{
    public static void GameConn(string host, int port, ConnectCallBack callback)
    {
    }

    public static void GameServerConn(string host, int port, ConnectCallBack callback)
    {
    }

    public static void ReconnectedServer()
    {
    }

    public static void GameDisConnect(Action exit)
    {
    }

    public static void CloseNetConnect()
    {
    }

    public static void ResetServerHeart()
    {
    }

    public static void GameClose()
    {
    }

    public static void GameSetUpdate(Action onUpdate)
    {
    }

    public static void GameSend(uint head, uint regId, byte[] buffer)
    {
    }

    public static bool GameIsReceiving()
    {
        return false;
    }
}
