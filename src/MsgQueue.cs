using System;
using System.Collections.Generic;

/// <summary>
/// Received messages handed from a socket thread to the main thread, in arrival order.
/// </summary>
public class MsgQueue
{
    private readonly Queue<byte[]> m_queue = new Queue<byte[]>();

    public void Push(byte[] data, int len)
    {
        byte[] msg = data;
        if (len != data.Length)
        {
            msg = new byte[len];
            Array.Copy(data, msg, len);
        }
        lock (m_queue)
        {
            m_queue.Enqueue(msg);
        }
    }

    /// <summary>
    /// Returns the oldest message, or null when the queue is empty.
    /// </summary>
    public byte[] Pop()
    {
        lock (m_queue)
        {
            return m_queue.Count > 0 ? m_queue.Dequeue() : null;
        }
    }
}
