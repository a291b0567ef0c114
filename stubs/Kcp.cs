// Stands in for the KCP library (reliable, ordered messages over UDP): a plain version of the calls
// UdpConnectionStrategy makes. Each segment is [conv u32][cmd u8][frg u8][sn u32][len u16][data],
// little-endian; a message is split into segments whose frg counts down to 0. Unacknowledged segments
// are sent again after a fixed timeout; there is no fast resend and no congestion control.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;

public class Kcp
{
    /// <summary>
    /// The header here is 12 bytes, but real KCP's is 24 and also carries window, timestamp and
    /// una, so these segments cannot be exchanged with the library.
    /// </summary>
    private const int HeadLen = 12;
    private const int Mss = 1400 - HeadLen;
    private const byte CmdPush = 81;
    private const byte CmdAck = 82;

    private class Segment
    {
        public uint sn;
        public byte frg;
        public byte[] data;
        public bool sent;
        public uint resendAt;
    }

    private readonly uint m_conv;
    private readonly Action<byte[], int> m_output;
    private uint m_interval = 100;
    private uint m_rto = 200;
    private int m_sndWnd = 32;
    private int m_rcvWnd = 128;
    private uint m_sndNext;
    private uint m_rcvNext;
    private readonly Queue<Segment> m_sndQueue = new Queue<Segment>();
    private readonly List<Segment> m_sndBuf = new List<Segment>();
    private readonly Dictionary<uint, Segment> m_rcvBuf = new Dictionary<uint, Segment>();
    private readonly List<Segment> m_rcvQueue = new List<Segment>();
    private readonly List<uint> m_acks = new List<uint>();

    public Kcp(uint conv, Action<byte[], int> output)
    {
        m_conv = conv;
        m_output = output;
    }

    public void NoDelay(int nodelay, int interval, int resend, int nc)
    {
        m_interval = (uint)interval;
        // The resend and nc arguments are ignored and the timeout stays fixed at 30 or 100,
        // whereas real KCP uses these only as the minimum, adapts its timeout to measured round
        // trips and clamps interval to 10–5000.
        m_rto = nodelay != 0 ? 30u : 100u;
    }

    public void WndSize(int sndwnd, int rcvwnd)
    {
        m_sndWnd = sndwnd;
        m_rcvWnd = rcvwnd;
    }

    public int Send(byte[] buffer)
    {
        if (buffer.Length == 0)
        {
            return -1;
        }
        int count = (buffer.Length + Mss - 1) / Mss;
        if (count > 255)
        {
            return -2;
        }
        for (int i = 0; i < count; i++)
        {
            int len = Math.Min(Mss, buffer.Length - i * Mss);
            Segment seg = new Segment { sn = m_sndNext++, frg = (byte)(count - 1 - i), data = new byte[len] };
            Array.Copy(buffer, i * Mss, seg.data, 0, len);
            m_sndQueue.Enqueue(seg);
        }
        return 0;
    }

    public void Input(byte[] data)
    {
        int pos = 0;
        while (data.Length - pos >= HeadLen)
        {
            uint conv = BinaryPrimitives.ReadUInt32LittleEndian(data.AsSpan(pos));
            byte cmd = data[pos + 4];
            byte frg = data[pos + 5];
            uint sn = BinaryPrimitives.ReadUInt32LittleEndian(data.AsSpan(pos + 6));
            int len = BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(pos + 10));
            pos += HeadLen;
            if (conv != m_conv || data.Length - pos < len)
            {
                return;
            }
            if (cmd == CmdAck)
            {
                m_sndBuf.RemoveAll(s => s.sn == sn);
            }
            else if (cmd == CmdPush)
            {
                m_acks.Add(sn);
                if (sn >= m_rcvNext && sn < m_rcvNext + m_rcvWnd && !m_rcvBuf.ContainsKey(sn))
                {
                    Segment seg = new Segment { sn = sn, frg = frg, data = new byte[len] };
                    Array.Copy(data, pos, seg.data, 0, len);
                    m_rcvBuf.Add(sn, seg);
                }
            }
            pos += len;
        }
        Segment next;
        while (m_rcvBuf.TryGetValue(m_rcvNext, out next))
        {
            m_rcvBuf.Remove(m_rcvNext++);
            m_rcvQueue.Add(next);
        }
    }

    /// <summary>
    /// Size of the next whole message, or -1 while none is complete.
    /// </summary>
    public int PeekSize()
    {
        if (m_rcvQueue.Count == 0 || m_rcvQueue.Count < m_rcvQueue[0].frg + 1)
        {
            return -1;
        }
        int size = 0;
        for (int i = 0; i <= m_rcvQueue[0].frg; i++)
        {
            size += m_rcvQueue[i].data.Length;
        }
        return size;
    }

    /// <summary>
    /// Copies the next whole message into buffer and returns its size: -1 while none is complete,
    /// -3 when buffer is too small.
    /// </summary>
    public int Recv(byte[] buffer)
    {
        int size = PeekSize();
        if (size < 0)
        {
            return -1;
        }
        if (size > buffer.Length)
        {
            return -3;
        }
        int count = m_rcvQueue[0].frg + 1;
        int pos = 0;
        for (int i = 0; i < count; i++)
        {
            Array.Copy(m_rcvQueue[i].data, 0, buffer, pos, m_rcvQueue[i].data.Length);
            pos += m_rcvQueue[i].data.Length;
        }
        m_rcvQueue.RemoveRange(0, count);
        return size;
    }

    /// <summary>
    /// Sends the pending acknowledgements, the new segments the send window admits and the ones
    /// whose timeout has passed.
    /// </summary>
    public void Update(uint current)
    {
        // This stub flushes on every call, whereas real KCP's Update flushes only once the
        // interval since its last flush has passed.
        foreach (uint sn in m_acks)
        {
            Output(CmdAck, 0, sn, null);
        }
        m_acks.Clear();
        while (m_sndQueue.Count > 0 && m_sndBuf.Count < m_sndWnd)
        {
            m_sndBuf.Add(m_sndQueue.Dequeue());
        }
        foreach (Segment seg in m_sndBuf)
        {
            if (!seg.sent || current >= seg.resendAt)
            {
                Output(CmdPush, seg.frg, seg.sn, seg.data);
                seg.sent = true;
                seg.resendAt = current + m_rto;
            }
        }
    }

    public uint Check(uint current)
    {
        // This always returns a full interval ahead, whereas real KCP returns the earlier of that
        // and the next resend time.
        return current + m_interval;
    }

    private void Output(byte cmd, byte frg, uint sn, byte[] data)
    {
        int len = data == null ? 0 : data.Length;
        byte[] buf = new byte[HeadLen + len];
        BinaryPrimitives.WriteUInt32LittleEndian(buf, m_conv);
        buf[4] = cmd;
        buf[5] = frg;
        BinaryPrimitives.WriteUInt32LittleEndian(buf.AsSpan(6), sn);
        BinaryPrimitives.WriteUInt16LittleEndian(buf.AsSpan(10), (ushort)len);
        if (len > 0)
        {
            Array.Copy(data, 0, buf, HeadLen, len);
        }
        m_output(buf, buf.Length);
    }
}
