// Stands in for the game server: a plain local server, not the real one. It listens on 127.0.0.1 over
// TCP and over UDP with KCP, and reads the client's frames: [flags u8][length u16, high byte first]
// [id1 u8][id2 u8][protobuf]. Each scene command (id1 2) goes back, as its Answer makes it, to every
// client, the sender included; the heartbeat's echo and the game's report that it has loaded the match
// (its LOADING_CMD, which holds no players) go back to no one. Send hands
// a message from a test or the host to every client. A scene command goes over a client's UDP link
// where it has one, anything else over TCP.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;

namespace GameServer
{
    public class LocalGameServer
    {
        public const byte SceneCmd = 2;
        public const byte FlagCompress = 0x01;
        public const byte FlagEncrypt = 0x02;
        public const byte HeartbeatParam = 5;
        public const byte LoadingParam = 111;
        private const int HeadLen = 3;
        private static readonly byte[] DesKey = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };

        private class Client
        {
            public int id;
            public TcpClient tcp;
            public NetworkStream stream;
            public Kcp kcp;
            public IPEndPoint udpEndPoint;
            public List<byte> tcpData = new List<byte>();
            public List<byte> udpData = new List<byte>();
        }

        private readonly object m_lock = new object();
        private readonly List<Client> m_clients = new List<Client>();
        private readonly Stopwatch m_clock = new Stopwatch();
        private readonly byte[] m_readBuf = new byte[65536];
        private TcpListener m_listener;
        private UdpClient m_udp;
        private Thread m_thread;
        private volatile bool m_running;
        private int m_nextId;
        private readonly AutoResetEvent m_wake = new AutoResetEvent(false);
        private volatile int m_passes;
        private int m_sent;

        /// <summary>
        /// What the server sends every client for a client's scene command, on the server's thread; by
        /// default the command itself, none for null. The heartbeat's echo and the game's LOADING_CMD go
        /// back to no one.
        /// </summary>
        public Func<byte[], byte[]> Answer = payload => payload;

        public int TcpPort { get; private set; }
        public int UdpPort { get; private set; }

        public int ClientCount
        {
            get { lock (m_lock) { return m_clients.Count; } }
        }

        /// <summary>
        /// Waits until the server has read and answered all that the clients sent before the call;
        /// returns how many messages it has sent the clients so far.
        /// </summary>
        public int Sync()
        {
            int pass = m_passes;
            SpinWait.SpinUntil(() => m_wake.Set() && m_passes > pass + 1, 10000);
            lock (m_lock)
            {
                return m_sent;
            }
        }

        /// <summary>
        /// Listens on 127.0.0.1; a port of 0 takes any free one, read back from TcpPort and UdpPort.
        /// </summary>
        public void Start(int tcpPort = 0, int udpPort = 0)
        {
            m_listener = new TcpListener(IPAddress.Loopback, tcpPort);
            m_listener.Start();
            TcpPort = ((IPEndPoint)m_listener.LocalEndpoint).Port;
            m_udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort));
            UdpPort = ((IPEndPoint)m_udp.Client.LocalEndPoint).Port;
            m_clock.Start();
            m_running = true;
            m_thread = new Thread(Loop);
            m_thread.IsBackground = true;
            m_thread.Start();
        }

        public void Stop()
        {
            m_running = false;
            m_thread.Join();
            lock (m_lock)
            {
                foreach (Client c in m_clients)
                {
                    c.tcp.Close();
                }
                m_clients.Clear();
            }
            m_listener.Stop();
            m_udp.Close();
        }

        public void Send(uint id1, uint id2, byte[] body, bool compress = false, bool encrypt = false)
        {
            byte[] payload = new byte[body.Length + 2];
            payload[0] = (byte)id1;
            payload[1] = (byte)id2;
            Array.Copy(body, 0, payload, 2, body.Length);
            byte[] frame = Pack(payload, compress, encrypt);
            lock (m_lock)
            {
                foreach (Client c in m_clients)
                {
                    Deliver(c, payload, frame);
                }
            }
        }

        /// <summary>
        /// Writes bytes as they are to every client's TCP link, e.g. one part of a frame.
        /// </summary>
        public void SendRaw(byte[] bytes)
        {
            lock (m_lock)
            {
                foreach (Client c in m_clients)
                {
                    c.stream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        /// <summary>
        /// Frames a payload ([id1][id2][protobuf]): zlib first, then 3DES (ECB, PKCS7, the client's key).
        /// </summary>
        public static byte[] Pack(byte[] payload, bool compress, bool encrypt)
        {
            byte flags = 0;
            byte[] body = payload;
            if (compress)
            {
                MemoryStream output = new MemoryStream();
                using (ZLibStream zip = new ZLibStream(output, CompressionLevel.Optimal))
                {
                    zip.Write(body, 0, body.Length);
                }
                body = output.ToArray();
                flags |= FlagCompress;
            }
            if (encrypt)
            {
                using (TripleDES des = TripleDES.Create())
                {
                    des.Key = DesKey;
                    des.Mode = CipherMode.ECB;
                    des.Padding = PaddingMode.PKCS7;
                    body = des.CreateEncryptor().TransformFinalBlock(body, 0, body.Length);
                }
                flags |= FlagEncrypt;
            }
            byte[] frame = new byte[HeadLen + body.Length];
            frame[0] = flags;
            frame[1] = (byte)(body.Length >> 8);
            frame[2] = (byte)body.Length;
            Array.Copy(body, 0, frame, HeadLen, body.Length);
            return frame;
        }

        private void Loop()
        {
            while (m_running)
            {
                lock (m_lock)
                {
                    while (m_listener.Pending())
                    {
                        TcpClient tcp = m_listener.AcceptTcpClient();
                        m_clients.Add(new Client { id = ++m_nextId, tcp = tcp, stream = tcp.GetStream() });
                    }
                    foreach (Client c in m_clients.ToArray())
                    {
                        ReadTcp(c);
                    }
                    while (m_udp.Available > 0)
                    {
                        ReadUdp();
                    }
                    uint now = (uint)m_clock.ElapsedMilliseconds;
                    foreach (Client c in m_clients)
                    {
                        if (c.kcp != null)
                        {
                            int size;
                            while ((size = c.kcp.PeekSize()) > 0)
                            {
                                byte[] msg = new byte[size];
                                c.kcp.Recv(msg);
                                c.udpData.AddRange(msg);
                            }
                            Unpack(c.udpData);
                            c.kcp.Update(now);
                        }
                    }
                }
                m_passes++;
                m_wake.WaitOne(2);
            }
        }

        private void ReadTcp(Client c)
        {
            if (c.tcp.Client.Poll(0, SelectMode.SelectRead) && c.tcp.Available == 0)
            {
                c.tcp.Close();
                m_clients.Remove(c);
                return;
            }
            while (c.stream.DataAvailable)
            {
                int n = c.stream.Read(m_readBuf, 0, m_readBuf.Length);
                c.tcpData.AddRange(new ArraySegment<byte>(m_readBuf, 0, n));
            }
            Unpack(c.tcpData);
        }

        /// <summary>
        /// Each KCP datagram starts with its conversation id, the token the client passed to
        /// StartUdpClient: its id, 1, 2, ... in the order clients connect.
        /// </summary>
        private void ReadUdp()
        {
            IPEndPoint from = null;
            byte[] data = m_udp.Receive(ref from);
            if (data.Length < 4)
            {
                return;
            }
            uint conv = BinaryPrimitives.ReadUInt32LittleEndian(data);
            Client c = m_clients.Find(x => x.id == conv);
            if (c == null)
            {
                return;
            }
            if (c.kcp == null || !from.Equals(c.udpEndPoint))
            {
                c.udpEndPoint = from;
                c.udpData.Clear();
                c.kcp = new Kcp(conv, (buf, size) => m_udp.Send(buf, size, from));
                c.kcp.NoDelay(1, 10, 2, 1);
                c.kcp.WndSize(1024, 1024);
            }
            c.kcp.Input(data);
        }

        private void Unpack(List<byte> data)
        {
            int pos = 0;
            while (data.Count - pos >= HeadLen)
            {
                int len = (data[pos + 1] << 8) | data[pos + 2];
                if (data.Count - pos - HeadLen < len)
                {
                    break;
                }
                byte[] payload = data.GetRange(pos + HeadLen, len).ToArray();
                pos += HeadLen + len;
                if (payload.Length >= 2 && payload[0] == SceneCmd && payload[1] != HeartbeatParam && payload[1] != LoadingParam && (payload = Answer(payload)) != null)
                {
                    byte[] frame = Pack(payload, false, false);
                    foreach (Client m in m_clients)
                    {
                        Deliver(m, payload, frame);
                    }
                }
            }
            data.RemoveRange(0, pos);
        }

        private void Deliver(Client c, byte[] payload, byte[] frame)
        {
            m_sent++;
            if (payload[0] == SceneCmd && c.kcp != null)
            {
                c.kcp.Send(frame);
                return;
            }
            try
            {
                c.stream.Write(frame, 0, frame.Length);
            }
            catch (IOException)
            {
            }
        }
    }
}
