/*
 * Front end for outgoing game messages. The Client_SendCommand overloads build a payload of two id
 * values followed by serialized bytes. Send wraps the payload through serialize with a flag byte
 * and a 16-bit length, and CNetSys.Instance transmits it over TCP or UDP. UDP is chosen for
 * command payloads whose id1 is 2, or when forceUdp is set. The lists m_SendCache, m_SendCache_1
 * and m_DataCache are cleared and refilled on every call, and ClearSystem releases them together
 * with the stored singleton.
 */
using System.Text;
using System.Collections.Generic;

public class NetClient : SingletonO<NetClient>
{
    public const uint PACKET_FLAG_ZIP = (1U << 30);
    public const uint PACKET_FLAG_ENC = (1U << 31);
    public const uint PACKET_FLAG_BITS = 0xFF000000;
    public const uint PACKET_MAX_SIZE = ushort.MaxValue;
    //最大小包为65535，为了解决发送后台GM增加此值扩到16M
    public const uint BIG_PACKET_MAX_SIZE = 16777215;

    private List<byte> m_DataCache = new List<byte>();


    public byte[] m_recvBuffer;
    public uint m_recvBufferLen;

    public byte[]     m_dataBuffer;

    public byte[] m_udpRecvBuffer;
    public byte[] m_udpDataBuffer;
    public uint m_ulPackLength;
    public uint m_ulPackHandled;
    public bool m_bPackMsg;
    public bool m_bEncPack;


    private int mPopCommandCount;
    private uint m_dwSendPackCount;
    private uint m_nSequence;
    private List<byte> m_loginkey;
    private List<byte> m_key;
    private bool m_bLoginSend;

    private Des m_pDesEncrypt;
    public bool m_bEncrypt;

    private List<byte> m_SendCache = new List<byte>();
    private List<byte> m_SendCache_1 = new List<byte>();

    public NetClient()
    {
        m_recvBuffer = new byte[0];
        m_recvBufferLen = 0;

        m_dataBuffer = new byte[0];
        

        m_udpRecvBuffer = new byte[0];
        m_udpDataBuffer = new byte[0];
    }
    /// <summary>
    /// Only buffer and useUdp affect what is sent, and the payload is framed by serialize before it
    /// reaches CNetSys.
    /// </summary>
    public virtual void Send(byte[] buffer, int bufferSize, bool bSelfRecv = true, bool useUdp = false)
    {
        buffer = serialize(buffer);
        CNetSys.Instance.SendMsg(buffer, useUdp);
    }

    /// <summary>
    /// The flag byte is written as zero, which UnPack reads as neither compressed nor encrypted.
    /// Content longer than PACKET_MAX_SIZE cannot be described by a 16-bit length. ToArray returns
    /// a new array, so m_DataCache can be reused by the next call.
    /// </summary>
    byte[] serialize(byte[] content, int packHeadLen = 3)
    {
        uint compressflg = 0x00;
        byte[] ctxBuff = content;
        uint totalLength = (uint)ctxBuff.Length;
        m_DataCache.Clear();
        CUtility.UInt8ToBytes(compressflg, m_DataCache, 0);
        CUtility.UInt16ToBytes(totalLength, m_DataCache, 0);
        CUtility.BytesToBytes(ctxBuff, (int)totalLength, m_DataCache);
        return m_DataCache.ToArray();
    }

    public virtual int GetPopCommandCount() { return mPopCommandCount; }
    public virtual void ResetPopCommandCount() { mPopCommandCount = 0; }

    //pack
    public void SetPackMsg(bool bPack) { m_bPackMsg = bPack; }
    public bool IsPackMsg() { return m_bPackMsg; }

    //set client des key
    public void SetDesKey(byte[] key)
    {
        // Any previous Des object is replaced, so later DesEncrypt and DesDecrypt calls use the
        // new key. Before the first call, both of them do nothing.
        if (m_pDesEncrypt != null)
        {
            m_pDesEncrypt = null;
        }
        m_pDesEncrypt = new Des();
        m_pDesEncrypt.setDes(key);
    }
    void DesEncrypt(byte[] data)
    {
        if (m_pDesEncrypt != null)
        {
            m_pDesEncrypt.encrypt(data, 0);
        }
    }
    public void DesDecrypt(byte[] data, int index)
    {
        if (m_pDesEncrypt != null)
        {
            m_pDesEncrypt.decrypt(data, index);
        }
    }

    //check server is alive
    public uint GetSendPackCount() { return m_dwSendPackCount; }

    //des client key
    private void Client_SetKey(List<byte> aKey, byte[] pData, int size)
    {
        // Replaces the contents of aKey with the first size bytes of pData, so pData must hold at
        // least size bytes.
        aKey.Clear();
        for (int i = 0; i < size; i++)
        {
            aKey.Add(pData[i]);
        }
    }

    /// <summary>
    /// Writes every byte of aKey into pData starting at index 0, so pData must be at least
    /// aKey.Count long.
    /// </summary>
    private void Client_GetKey(List<byte> aKey, byte[] pData, int size)
    {
        size = 0;
        for (int i = 0; i < aKey.Count; i++)
        {
            pData[size++] = aKey[i];
        }
    }
    public bool IsUDPConnected()
    {
        return CNetSys.Instance.IsUdpConnected();
    }
    public void StopUdpCommand()
    {
        CNetSys.Instance.StopUdpClient();
    }
    public void StartUpdCommand(int token, string udpIp, int udpPort)
    {
        CNetSys.Instance.StartUdpClient(token, udpIp, udpPort);
    }
    public void Client_SendCommand(byte[] pCmd, int bufferSize, bool bSelfRecv  = true)
    {
        Send(pCmd, bufferSize, bSelfRecv);
    }
    /// <summary>
    /// Payload layout is id1, then id2, then the bytes from CUtility.SerializeProtoToBytes. This
    /// overload and the ref overload share m_SendCache, so calls from different threads would mix
    /// their bytes.
    /// </summary>
    public void Client_SendCommand<T>(uint id1, uint id2, T cmd, bool forceUdp = false)
    {
        byte[] data = CUtility.SerializeProtoToBytes(cmd);
        m_SendCache.Clear();
        CUtility.UInt8ToBytes(id1, m_SendCache, 0);
        CUtility.UInt8ToBytes(id2, m_SendCache, 0);
        CUtility.BytesToBytes(data, data.Length, m_SendCache);
        byte[] outData = m_SendCache.ToArray();

        // Example: id1 = 2 goes by UDP even when forceUdp is false, while id1 = 5 goes by TCP
        // unless forceUdp is true.
        bool useUdp = forceUdp || (id1 == 2);
        Send(outData, outData.Length, true, useUdp);
    }

    /// <summary>
    /// Builds the same payload as the overload above and also hands the unframed bytes back through
    /// outData.
    /// </summary>
    public void Client_SendCommand<T>(uint id1, uint id2, T cmd, ref byte[] outData, bool forceUdp = false)
    {
        byte[] data = CUtility.SerializeProtoToBytes(cmd);
        m_SendCache.Clear();
        CUtility.UInt8ToBytes(id1, m_SendCache, 0);
        CUtility.UInt8ToBytes(id2, m_SendCache, 0);
        CUtility.BytesToBytes(data, data.Length, m_SendCache);
        outData = m_SendCache.ToArray();

        bool useUdp = forceUdp || (id1 == 2);
        Send(outData, outData.Length, true, useUdp);
    }

    /// <summary>
    /// Uses its own list, m_SendCache_1, so it leaves m_SendCache untouched. It has no forceUdp
    /// option, so only id1 = 2 selects UDP.
    /// </summary>
    public void Client_SendCommand(uint id1, uint id2, byte[] data)
    {
        m_SendCache_1.Clear();
        CUtility.UInt8ToBytes(id1, m_SendCache_1, 0);
        CUtility.UInt8ToBytes(id2, m_SendCache_1, 0);
        CUtility.BytesToBytes(data, data.Length, m_SendCache_1);
        byte[] outData = m_SendCache_1.ToArray();
        bool useUdp = (id1 == 2);
        Send(outData, outData.Length, true, useUdp);
    }

    /// <summary>
    /// The text is encoded as UTF-8 with no ids in front, still gets serialize's header, and always
    /// goes by TCP because useUdp keeps its default of false.
    /// </summary>
    public void Client_SendSNHeader(string header, bool bSelfRecv = false)
    {
        byte[] data = System.Text.Encoding.UTF8.GetBytes(header);
        Send(data, data.Length, bSelfRecv);
    }

    /// <summary>
    /// Nothing may be sent through this object afterwards, because the three caches are left null.
    /// The data buffers are replaced by empty arrays rather than left null, and _instance is
    /// cleared.
    /// </summary>
    public void ClearSystem()
    {
        m_udpDataBuffer = null;
        m_udpDataBuffer = new byte[0];

        m_dataBuffer = null;
        m_dataBuffer = new byte[0];

        m_recvBufferLen = 0;

        m_SendCache.Clear();
        m_SendCache = null;
        m_SendCache_1.Clear();
        m_SendCache_1 = null;
        m_DataCache.Clear();
        m_DataCache = null;

        _instance = null;
    }
}
