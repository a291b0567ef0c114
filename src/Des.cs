using System;
using System.Security.Cryptography;

/// <summary>
/// 3DES in ECB mode, as ConnectionStrategy decrypts, working in place on the whole 8-byte blocks
/// from index on; a shorter tail stays as it is.
/// </summary>
public class Des
{
    private TripleDES m_des;

    public void setDes(byte[] key)
    {
        m_des = TripleDES.Create();
        m_des.Mode = CipherMode.ECB;
        m_des.Padding = PaddingMode.None;
        m_des.Key = key;
    }

    public void encrypt(byte[] data, int index)
    {
        Transform(m_des.CreateEncryptor(), data, index);
    }

    public void decrypt(byte[] data, int index)
    {
        Transform(m_des.CreateDecryptor(), data, index);
    }

    private static void Transform(ICryptoTransform transform, byte[] data, int index)
    {
        using (transform)
        {
            int len = (data.Length - index) / 8 * 8;
            if (len > 0)
            {
                byte[] output = transform.TransformFinalBlock(data, index, len);
                Array.Copy(output, 0, data, index, len);
            }
        }
    }
}
