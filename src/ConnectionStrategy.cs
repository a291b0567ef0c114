/*
 * Base for the TCP and UDP transports. It owns the shared staging, receive and send buffers and a
 * Triple DES decryptor. UnPack turns the bytes a subclass has appended to m_recvBuffer into whole
 * messages. Each packet is a 3-byte header (a flag byte, then a body length read by
 * CUtility.BytesToUshort) followed by the body. Complete bodies are decrypted and/or decompressed
 * and pushed to m_pConnection.m_msgQueue, and a trailing partial packet is kept at the front of
 * the buffer for the next call.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;

/// <summary>
/// 连接策略，即块代表不同网络连接
/// 1、设置为TCP、UDP
/// 2、启动一个线程，连接远程服务器
/// 3、使用了缓冲区的机制，把处理数据放到一个线程操作。
/// </summary>
public class ConnectionStrategy : NetThread
{
    /// <summary>
    /// Starting size of every buffer and the step by which subclasses grow them. A body length is a
    /// ushort, so one packet with its header can reach 65538 bytes, which is beyond this starting
    /// size.
    /// </summary>
    public static int MaxPacketSize = 65536;

    protected const int c_packetHeadLen = 3; //1byte压缩flag  2byte包大小
    protected NetConnection m_pConnection;

    //receive thread
    protected byte[] m_recBuf;
    protected byte[] m_recvBuffer;
    protected int m_recvBufferLen;

    //send thread
    protected byte[] m_sendBuffer;
    protected int m_sendBufferLen;

    //unpack
    protected int m_nMessageLen;
    protected bool m_bCompress;
    protected bool m_bEncrypt;

    /// <summary>
    /// When true, subclasses start their own worker thread after connecting and run UpdateStream
    /// there.
    /// </summary>
    protected bool m_bUseThread = true;
    protected TripleDESCryptoServiceProvider des;
    protected ICryptoTransform dec;

    public ConnectionStrategy()
    {
        m_recBuf = new byte[MaxPacketSize];
        m_recvBuffer = new byte[MaxPacketSize];
        m_sendBuffer = new byte[MaxPacketSize];
        // The decryptor is built once with ECB mode and PKCS7 padding and reused for every
        // encrypted packet in UnPack.
        des = new TripleDESCryptoServiceProvider();
        byte[] key = new byte[24] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };
        des.Key = key;
        des.Mode = CipherMode.ECB;
        des.Padding = PaddingMode.PKCS7;
        dec = des.CreateDecryptor();
    }

    virtual public bool IsConnected() { return false; }
    virtual public bool IsUseThread(){ return m_bUseThread; }
    virtual public bool Connect(string strIp, int nPort) { return true; }
    virtual public void Disconnect() { }
    /// <summary>
    /// After this call m_recBuf and m_sendBuffer are null, so the strategy cannot send or read
    /// again.
    /// </summary>
    virtual public void Destroy() { Disconnect(); m_pConnection = null; m_recBuf = null; m_sendBuffer = null; }
    virtual public void SendMsg(byte[] msg) { }
    override public void UpdateStream() { }

    //解包
    protected bool UnPack()
    {
        int iPos = 0;
		int iRevBufferLen = m_recvBufferLen;
		m_nMessageLen = 0;
		// More than the 3 header bytes must remain, so a lone header at the end waits for more
		// data. Example: 10 bytes with flag 0 and length 4 at position 0 give 0+4+3=7, which is
		// not above 10, so bytes 3 to 6 are pushed and iPos becomes 7. Then 7+3 is not below 10,
		// so the loop ends, and the 3 leftover bytes move to the front with m_recvBufferLen set to
		// 3.
		while(iPos+c_packetHeadLen < iRevBufferLen)//解包消息队列中的所有的包
		{
			// A zero m_nMessageLen means the header at iPos still has to be read.
			if(m_nMessageLen == 0)
			{
				// Bit 0x01 marks a compressed body and bit 0x02 an encrypted one, and both can be
				// set.
				m_bCompress = (m_recvBuffer[iPos]&0x01) > 0;
                m_bEncrypt = (m_recvBuffer[iPos] & 0x02) > 0;
				m_nMessageLen = CUtility.BytesToUshort(m_recvBuffer , iPos+1);
			}

			// A zero length carries no body, so only its header is skipped.
			if(m_nMessageLen <= 0)//检测包大小
			{
				iPos = iPos + c_packetHeadLen;
				m_nMessageLen = 0;
				continue;
			}

			if(iPos + (int)m_nMessageLen + c_packetHeadLen > iRevBufferLen)//收到的消息长度不够一个消息
			{
                break;
			}

			if(iPos + (int)m_nMessageLen + c_packetHeadLen <= iRevBufferLen)//收到的消息长度足够一个消息
			{
                byte[] buffer = CUtility.BytesToBytes(m_recvBuffer, iPos + c_packetHeadLen, (int)m_nMessageLen);
                byte[] decBuffer;
                // Decryption runs before decompression, so a sender must compress first and then
                // encrypt.
                if (m_bEncrypt)
                {
                    decBuffer = dec.TransformFinalBlock(buffer, 0, buffer.Length);
                }
                else
                {
                    decBuffer = buffer;
                }
                byte[] output;
                if (m_bCompress)
                {
                    output = CUtility.deCompressBytes(decBuffer);
                }
                else
                {
                    output = decBuffer;
                }
                m_pConnection.m_msgQueue.Push(output, output.Length);
                iPos += (int)m_nMessageLen + c_packetHeadLen;
                m_nMessageLen = 0;
                continue;
            }
        }
        //剩余不够1包的数据
        m_recvBufferLen = iRevBufferLen-iPos;
        // Bytes used by whole packets are dropped by moving the rest down. When everything was
        // used the length is zero and nothing is copied.
        if (m_recvBufferLen > 0)//有剩余不足的消息
        {
            Array.Copy(m_recvBuffer, iPos, m_recvBuffer, 0, m_recvBufferLen);
        }
        return true;
    }
}
