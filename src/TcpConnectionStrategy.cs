/*
 * TCP transport. Connect opens a TcpClient synchronously, and OnConnected applies socket options,
 * takes the NetworkStream and, in threaded mode, starts the worker. The worker's ThreadProc calls
 * UpdateStream about every 10 ms; each call reads the waiting bytes into m_recvBuffer and runs
 * UnPack after each read. Without a thread, reads are started with BeginRead and finished in
 * CallBackReadMethod, which appends and unpacks on the completion thread. SendMsg appends to
 * m_sendBuffer and writes at once on the caller's thread, keeping any unwritten tail for later.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class TcpConnectionStrategy : ConnectionStrategy
{
    /// <summary>
    /// Socket tuning applied by SetProperty: 256 KB buffers and 10-second timeouts, given in bytes
    /// and milliseconds.
    /// </summary>
    public static int TcpClientReceiveBufferSize = 262144;
    public static int TcpClientReceiveTimeout = 10000;
    public static int TcpClientSendBufferSize = 262144;
    public static int TcpClientSendTimeout = 10000;

    //net
    private TcpClient m_tcpClient;
    private NetworkStream m_netStream;
	private bool					m_isConnecting;
    private int m_recBufOffset;
    /// <summary>
    /// Volatile because it is set on the calling thread and cleared on the completion thread. While
    /// it is true, no second BeginRead is issued.
    /// </summary>
    private volatile bool m_isReading;
    public TcpConnectionStrategy(NetConnection pConnection)
    {
        m_pConnection = pConnection;
    }

    private void CallBackMethod(IAsyncResult asyncresult)
    {
        if (m_tcpClient == null)
        {
            m_pConnection.SetConnectErrState("找不到调用对象");
            m_isConnecting = false;
            return;
        }
        if (!m_tcpClient.Connected)
        {
            if (m_pConnection.NetState != NETSTATE.ns_reTry)
            {
                m_pConnection.SetConnectErrState("连接失败");
            }
        }
        else
        {
            OnConnected();
        }
        m_isConnecting = false;
        m_tcpClient.EndConnect(asyncresult);
    }

    /// <summary>
    /// 设置tcp属性
    /// </summary>
    private void SetProperty()
    {
        // Options are only applied to a live connection.
        if (!IsConnected())
            return;

        m_tcpClient.NoDelay = true;
        m_tcpClient.ReceiveBufferSize = TcpClientReceiveBufferSize;
        m_tcpClient.ReceiveTimeout = TcpClientReceiveTimeout;
        m_tcpClient.SendBufferSize = TcpClientSendBufferSize;
        m_tcpClient.SendTimeout = TcpClientSendTimeout;
    }

    /// <summary>
    /// 连接成功
    /// </summary>
    private void OnConnected()
    {
        if (!IsConnected())
            return;
        Debug.Log("TCP连接成功");
        bool isFinish = false;
        // The return inside try still runs finally, and finally decides the outcome. On success,
        // or on the SocketException the comment below marks as buffer full, the stream is taken
        // and the worker started; any other failure sets the error state.
        try
        {
            SetProperty();
            isFinish = true;
            return;
        }
        catch (Exception ex)
        {
            isFinish = false;
            if (ex is SocketException)
            {
                SocketException se = ex as SocketException;
                if (se.ErrorCode == 10055)//缓冲区已满 
                {
                    isFinish = true;
                }
            }
            return;
        }
        finally
        {
            if (isFinish)
            {
                // The state is set before Run, so the worker starts with the connection already
                // marked as connecting.
                m_pConnection.NetState = NETSTATE.ns_Connecting;//连接中
                m_netStream = m_tcpClient.GetStream();
                if (IsUseThread())
                {
                    Run();//在自己线程中处理消息
                }
            }
            else
            {
                m_pConnection.SetConnectErrState("设置属性失败");
            }
        }
    }

    override public bool IsConnected() { return m_tcpClient != null && m_tcpClient.Connected; }
	public bool 		IsConnectting() { return m_isConnecting; }
	/// <summary>
	/// The TcpClient(host, port) constructor connects before it returns, so OnConnected runs right
	/// away, and any previous client is closed first. Only the three caught exception types fall
	/// through to the failure path, and the error state is not set while the connection is in
	/// ns_reTry.
	/// </summary>
	override public bool Connect(string strIp, int nPort)
    {
        if (m_tcpClient != null)
        {
            m_tcpClient.Close();
            m_tcpClient = null;
        }
        try
        {
            m_tcpClient = new TcpClient(strIp, nPort);
            OnConnected();
            return true;
        }
        catch (ArgumentNullException e)
        {
            Debug.Log("Connect:new TcpClient: host name is null, " + e.Message);
        }
        catch (ArgumentOutOfRangeException e)
        {
            Debug.Log("Connect:new TcpClient: port error, " + e.Message);
        }
        catch (SocketException e)
        {
            Debug.Log("Connect:new TcpClient: socket error, " + e.Message);
        }
        if (m_pConnection.NetState != NETSTATE.ns_reTry)
        {
            m_pConnection.SetConnectErrState("连接失败");
        }
        return false;
    }

    override public void Disconnect()
    {
        // In threaded mode the socket is closed by ThreadProc, on the worker thread, once it sees
        // the terminate flag.
        if (IsUseThread())
        {
            SetTerminateFlag();
        }
        else
        {
            CloseNet();
        }
    }

    private void CloseNet()
    {
		// Calls ConnectionStrategy.Disconnect, which is empty.
		base.Disconnect();
        if (m_tcpClient != null)
        {
            if (m_tcpClient.Connected)
            {
                m_tcpClient.GetStream().Close();
                m_tcpClient.Close();
            }
            m_tcpClient = null;
        }
        m_netStream = null;   
    }

    override public void Destroy()
    {
        base.Destroy();
    }

    public override void SendMsg(byte[] msg)
    {
        if (msg == null || msg.Length == 0) return;
        // Grows in MaxPacketSize steps until the message fits. Example: 65000 bytes pending plus a
        // 1000-byte message need 66000 bytes, so the buffer goes from 65536 to 131072.
        while (m_sendBufferLen + msg.Length > m_sendBuffer.Length)
        {
            Array.Resize(ref m_sendBuffer, m_sendBuffer.Length + MaxPacketSize);
        }
        Array.Copy(msg, 0, m_sendBuffer, m_sendBufferLen, msg.Length);
        m_sendBufferLen += msg.Length;
        SendMsg();
    }

    /// <summary>
    /// Bytes stay queued while the stream is null. If the client is no longer connected, the
    /// connection is put into its reconnect state and the bytes stay queued as well.
    /// </summary>
    public void SendMsg()
    {
        if (m_netStream == null) return;
        if (!IsConnected())
        {
            m_pConnection.setReconnectState("消息发送失败，重新连接服务器");
            return;
        }
        int total = 0;
        while (total < m_sendBufferLen)
        {
            if (!m_netStream.CanWrite) break;

            try
            {
                // Writes in chunks of at most MaxPacketSize. Example: 70000 pending bytes go out
                // as 65536 and then 4464.
                int length = (m_sendBufferLen - total >= MaxPacketSize ? MaxPacketSize : m_sendBufferLen - total);
                m_netStream.Write(m_sendBuffer, total, length);
                total += length;
            }
            catch (IOException)
            {
                break;
            }
        }
        // After an IOException or an unwritable stream, only the written part is dropped and the
        // rest moves to the front for the next call.
        if (total > 0)
        {
            m_sendBufferLen -= total;
            if (m_sendBufferLen > 0)
            {
                Array.Copy(m_sendBuffer, total, m_sendBuffer, 0, m_sendBufferLen);
            }
        }
    }

    override public void UpdateStream()
    {
        // Each true result means new bytes were appended, so UnPack runs once per read until no
        // more data is waiting.
        while (ReadFromStream())
        {
            UnPack();
        }
    }

    protected bool ReadFromStream()
    {
        if (!IsConnected())
        {
            return false;
        }
        // Checking DataAvailable first keeps the threaded Read from blocking when nothing has
        // arrived.
        if (m_netStream != null && m_netStream.DataAvailable)
        {
			if(!IsUseThread())
			{
				// In the non-threaded path, one asynchronous read is started and false is
				// returned, because the bytes are handled later in CallBackReadMethod.
				if(m_isReading) return false;
				m_isReading = true;
				m_netStream.BeginRead(m_recBuf, 0, m_recBuf.Length, new System.AsyncCallback(CallBackReadMethod), m_netStream);
				return false;
			}
			try
			{
                m_recBufOffset = m_netStream.Read(m_recBuf, 0, m_recBuf.Length);
                // A read of zero bytes ends the loop in UpdateStream.
                if (m_recBufOffset <= 0)
                {
                    return false;
                }
                while (m_recvBufferLen + m_recBufOffset > m_recvBuffer.Length)
                {
                    Array.Resize(ref m_recvBuffer, m_recvBuffer.Length + MaxPacketSize);
                }
                Array.Copy(m_recBuf, 0, m_recvBuffer, m_recvBufferLen, m_recBufOffset);
                m_recvBufferLen += m_recBufOffset;
            }
            catch (Exception)
			{
				NGUIDebug.Log("receive bug");
			}
            return true;
        }
		return false;
    }
	private void CallBackReadMethod(IAsyncResult ar) 
	{
		try
		{
			// The stream passed as state to BeginRead is the one used to finish the read.
			NetworkStream mStream = (NetworkStream)ar.AsyncState;
			m_recBufOffset = mStream.EndRead(ar);
			if(m_recBufOffset > 0)
			{
				while (m_recvBufferLen + m_recBufOffset > m_recvBuffer.Length)
				{
					Array.Resize(ref m_recvBuffer, m_recvBuffer.Length + MaxPacketSize);
				}
				Array.Copy(m_recBuf, 0, m_recvBuffer, m_recvBufferLen, m_recBufOffset);
				m_recvBufferLen += m_recBufOffset;
				UnPack();
			}
		}
		catch(System.Exception ex)
		{
			Console.WriteLine(ex.ToString());
		}
		finally
		{
			// Cleared in finally, so a failed read still lets ReadFromStream start the next one.
			m_isReading = false;
		}
	}
    /// <summary>
    /// Expects obj to be this strategy. Each pass runs UpdateStream and then sleeps for the rest of
    /// a 10 ms slot. Example: a pass taking 3 ms sleeps 7 ms, and one taking 12 ms does not sleep.
    /// </summary>
    protected override void ThreadProc(System.Object obj)
    {
        TcpConnectionStrategy tcpConnect = (TcpConnectionStrategy)obj;
        Stopwatch watch = Stopwatch.StartNew();
        while (!tcpConnect.IsTerminateFlagSet())
        {
            tcpConnect.UpdateStream();
            if (watch.ElapsedMilliseconds < 10)
            {
                Thread.Sleep((int)(10 - watch.ElapsedMilliseconds));
            }
            watch.Reset();
            watch.Start();
        }
        // Closing here keeps socket shutdown on the same thread that reads from it.
        tcpConnect.CloseNet();
    }
}
