using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class ABPathHelper
{
    /// <summary>
    /// The base pack's URL (UrlBasePath/root/BaseResVer) and the diff's (UrlBasePath/root/version),
    /// both set by CResourceSys from the channel XML.
    /// </summary>
    public static string BasePackPath = string.Empty;
    public static string FTPDiffPath = string.Empty;

    public static string LocalCacheDataPath
    {
        get { return Application.persistentDataPath; }
    }

    public static string GetUrlRealPath(string path, bool isBase)
    {
        return (isBase ? BasePackPath : FTPDiffPath) + "/" + path;
    }

    /// <summary>
    /// The name a file is published under when CGameCfg.DoPathHash is set: the MD5 of its path, in
    /// lower-case hex.
    /// </summary>
    public static string HashPath(string path)
    {
        using (MD5 md5 = MD5.Create())
        {
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(path));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
                sb.Append(hash[i].ToString("x2"));
            return sb.ToString();
        }
    }
}
