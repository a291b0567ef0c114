using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using ProtoBuf;

/// <summary>
/// Byte helpers of the network layer. Two-byte values go in network byte order (high byte first),
/// both when packed and when unpacked.
/// </summary>
public class CUtility
{
    /// <summary>
    /// Appends the low byte of value; every caller passes 0 for index, which is not used.
    /// </summary>
    public static void UInt8ToBytes(uint value, List<byte> bytes, int index)
    {
        bytes.Add((byte)value);
    }

    /// <summary>
    /// Appends the low two bytes of value, high byte first; index is not used.
    /// </summary>
    public static void UInt16ToBytes(uint value, List<byte> bytes, int index)
    {
        bytes.Add((byte)(value >> 8));
        bytes.Add((byte)value);
    }

    public static void BytesToBytes(byte[] src, int len, List<byte> bytes)
    {
        for (int i = 0; i < len; i++)
        {
            bytes.Add(src[i]);
        }
    }

    public static byte[] BytesToBytes(byte[] src, int start, int len)
    {
        byte[] dst = new byte[len];
        Array.Copy(src, start, dst, 0, len);
        return dst;
    }

    public static int BytesToUshort(byte[] src, int index)
    {
        return (src[index] << 8) | src[index + 1];
    }

    public static byte[] SerializeProtoToBytes<T>(T cmd)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            Serializer.Serialize(stream, cmd);
            return stream.ToArray();
        }
    }

    public static TM UnSerializeProtoToBytes<TM>(byte[] bytes)
    {
        using (MemoryStream stream = new MemoryStream(bytes))
        {
            return Serializer.Deserialize<TM>(stream);
        }
    }

    /// <summary>
    /// Reads the message into instance and returns it.
    /// </summary>
    public static TM UnSerializeProtoToBytes<TM>(byte[] bytes, TM instance)
    {
        using (MemoryStream stream = new MemoryStream(bytes))
        {
            return Serializer.Merge(stream, instance);
        }
    }

    /// <summary>
    /// Inflates a zlib stream (RFC 1950: two-byte header, deflate data, Adler-32).
    /// </summary>
    public static byte[] deCompressBytes(byte[] bytes)
    {
        using (ZLibStream zip = new ZLibStream(new MemoryStream(bytes), CompressionMode.Decompress))
        using (MemoryStream output = new MemoryStream())
        {
            zip.CopyTo(output);
            return output.ToArray();
        }
    }

    /// <summary>
    /// Milliseconds since the system started, wrapping like timeGetTime.
    /// </summary>
    public static uint xtimeGetTime()
    {
        return (uint)Environment.TickCount;
    }
}
