/*
 * Reliable transport that runs KCP over a connected UdpClient. Connect opens the socket, starts
 * the millisecond clock and, in threaded mode, the worker; InitKcp must follow before anything is
 * sent or received. Each UpdateStream pass feeds arriving datagrams into KCP, moves reassembled
 * bytes into m_recvBuffer and unpacks them. It then hands pending outgoing bytes to KCP and calls
 * Kcp.Update with the clock so KCP can transmit through UdpSend. m_sendLock guards m_sendBuffer,
 * which SendMsg(byte[]) fills and SendMsg() drains.
 */
using UnityEngine;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;

public class UdpConnectionStrategy : ConnectionStrategy
{
    private UdpClient m_udpClient;
    private IPEndPoint m_IPEndPoint;
    private Kcp m_kcp;
    private uint m_NextUpdateTime;
    private DATAUPDATEFLAG m_UpdateFlag;
    private object m_sendLock;
    private Stopwatch m_updateTime;

    public UdpConnectionStrategy(NetConnection pConnection)
    {
        m_pConnection = pConnection;
        m_sendLock = new object();
        m_updateTime = new Stopwatch();
    }
    //-----------------------------------------------------------------------------
    public uint iclock()
    {
        // This is KCP's clock: milliseconds since Connect started m_updateTime, cast to uint.
        return (uint)m_updateTime.ElapsedMilliseconds;
    }
    private void updateKcp(uint current)
    {
        // Does nothing before InitKcp, and clears m_UpdateFlag after each update.
        if (m_kcp != null)
        {
            m_kcp.Update(current);
            m_NextUpdateTime = m_kcp.Check(current);
            m_UpdateFlag = DATAUPDATEFLAG.NULL;
        }
    }

    /// <summary>
    /// Output callback given to Kcp. A send is dropped if the client is not connected or if the
    /// send throws.
    /// </summary>
    private void UdpSend(byte[] buf, int size)
    {
        if (IsConnected())
        {
            try
            {
                m_udpClient.Send(buf, size);
            }
            catch (Exception)
            {
                return;
            }
        }
    }
    public override bool IsConnected() { return m_udpClient != null && m_udpClient.Client != null && m_udpClient.Client.Connected; }

    public override bool Connect(string strIp, int nPort)
    {
        // Port 0 or an empty address is rejected. If a connected client already exists, the block
        // below is skipped and false is returned.
        if (nPort == 0 || strIp.Length == 0)
        {
            return false;
        }
        if (m_udpClient == null || m_udpClient.Client == null || !m_udpClient.Client.Connected)
        {
            m_udpClient = new UdpClient();
            // A SocketException from Connect is absorbed, and the Connected check below decides
            // the result.
            try
            {
                m_udpClient.Connect(strIp, nPort);
            }
            catch (SocketException)
            {

            }
            if(m_udpClient.Client != null && m_udpClient.Client.Connected)
            {
                m_updateTime.Start();
                m_udpClient.Client.ReceiveTimeout = 10000;
                if (IsUseThread())
                {
                    Run();//在自己线程中处理消息
                }
                // IPAddress.Parse needs strIp to be a literal address. The end point is rewritten
                // by each Receive in RecvFromUdp.
                System.Net.IPAddress ipAddress = IPAddress.Parse(strIp);
                m_IPEndPoint = new IPEndPoint(ipAddress, nPort);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Must run after a successful Connect. Until it does, m_kcp stays null and both UpdateStream
    /// and SendMsg() do nothing.
    /// </summary>
    public void InitKcp(int token)
    {
        if (m_udpClient != null)
        {
            m_kcp = new Kcp((uint)token, UdpSend);
            // KCP settings: nodelay on, a 10 ms internal interval, fast resend after 2 skipped
            // acks, congestion control off, and send and receive windows of 1024 segments.
            m_kcp.NoDelay(1, 10, 2, 1);
            m_kcp.WndSize(1024, 1024);
        }
    }

    public override void Disconnect()
    {
        if (m_udpClient == null)
            return;
        // In threaded mode the worker closes the socket after it sees the flag.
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
        base.Disconnect();
        m_udpClient.Close();
        m_udpClient = null;
        m_kcp = null;
        m_IPEndPoint = null;
        m_updateTime.Stop();
    }

    override public void Destroy()
    {
        base.Destroy();
    }

    /// <summary>
    /// Appends under m_sendLock, growing the buffer in MaxPacketSize steps. In threaded mode the
    /// bytes wait for the worker's next UpdateStream; otherwise they are passed to KCP at once.
    /// </summary>
    public override void SendMsg(byte[] msg)
    {
        if (msg == null || msg.Length == 0) return;
        lock (m_sendLock)
        {
            while (m_sendBufferLen + msg.Length > m_sendBuffer.Length)
            {
                Array.Resize(ref m_sendBuffer, m_sendBuffer.Length + MaxPacketSize);
            }
            Array.Copy(msg, 0, m_sendBuffer, m_sendBufferLen, msg.Length);
            m_sendBufferLen += msg.Length;
        }
        if (!IsUseThread())
        {
            SendMsg();
        }
    }

    public void SendMsg()
    {
        if (m_kcp == null) return;
        byte[] buffer = null;
        // The pending bytes are copied out and the count reset under the lock, while Kcp.Send runs
        // outside it, so producers are not held up while KCP splits the data.
        lock (m_sendLock)
        {
            if (m_sendBufferLen > 0)
            {
                buffer = CUtility.BytesToBytes(m_sendBuffer, 0, m_sendBufferLen);
                m_sendBufferLen = 0;
            }
        }
        if (buffer != null && buffer.Length > 0)
        {
            int res = m_kcp.Send(buffer);
            m_UpdateFlag |= DATAUPDATEFLAG.SEND_FLAG;
        }
    }

    override public void UpdateStream()
    {
        // Nothing happens until there is both a connected socket and a KCP object from InitKcp.
        if (!IsConnected() || m_kcp == null)
        {
            return;
        }
        //接收udp数据
        ProfilerSample.BeginSample("recvFromUdp");
        RecvFromUdp();
        ProfilerSample.EndSample();
        //kcp数据
        ProfilerSample.BeginSample("recvFromKcp");
        RecvFromKcp();
        ProfilerSample.EndSample();
        // Queuing new data before updateKcp lets that update send it in the same pass.
        SendMsg();
        ProfilerSample.BeginSample("updateKcp");
        updateKcp(this.iclock());
        ProfilerSample.EndSample();
    }

    private void RecvFromUdp()
    {
        // Reads only datagrams already waiting at the socket, so Receive does not wait for the
        // ReceiveTimeout set in Connect. A failed Receive is skipped, and the loop checks
        // Available again.
        while (m_udpClient.Client.Available > 0)
        {
            byte[] buffer= null;
            try
            {
                buffer = m_udpClient.Receive(ref m_IPEndPoint);
            }
            catch (Exception)
            {

                continue;
            }
            if (buffer != null && buffer.Length > 0)
            {
                m_kcp.Input(buffer);
                m_UpdateFlag |= DATAUPDATEFLAG.RECV_FLAG;
            }
        }
    }

    private void RecvFromKcp()
    {
        //处理接收消息 拷贝到接收包队列
        ProfilerSample.BeginSample("processRecvQueue");
        ProcessRecvQueue();
        ProfilerSample.EndSample();
        //解包放到消息包队列
        ProfilerSample.BeginSample("UnPack");
        UnPack();
        ProfilerSample.EndSample();
    }

    private void ProcessRecvQueue()
    {
        if (!IsConnected() || m_kcp == null)
        {
            return;
        }
        // PeekSize gives the size of the next complete message, or a non-positive value when none
        // is ready.
        int peekSize = m_kcp.PeekSize();
        while (peekSize > 0)
        {
            int recvLength = m_kcp.Recv(m_recBuf);
            if (recvLength > 0)
            {
                while (m_recvBufferLen + recvLength > m_recvBuffer.Length)
                {
                    Array.Resize(ref m_recvBuffer, m_recvBuffer.Length + MaxPacketSize);
                }
                Array.Copy(m_recBuf, 0, m_recvBuffer, m_recvBufferLen, recvLength);
                m_recvBufferLen += recvLength;
            }
            else if (recvLength == -3)
            {
                // A result of -3 means m_recBuf is smaller than the next message, so the buffer
                // grows by MaxPacketSize and the same message is read on the next pass. Any other
                // non-positive result ends the loop.
                Array.Resize(ref m_recBuf, m_recBuf.Length + MaxPacketSize);
            }
            else
            {
                break;
            }
            peekSize = m_kcp.PeekSize();
        }
    }

    /// <summary>
    /// Uses the same 10 ms pacing as the TCP worker; for example, a 4 ms pass sleeps 6 ms. The
    /// socket is closed here once the terminate flag is set.
    /// </summary>
    protected override void ThreadProc(System.Object obj)
    {
        UdpConnectionStrategy tcpConnect = (UdpConnectionStrategy)obj;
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
        tcpConnect.CloseNet();
    }
}
