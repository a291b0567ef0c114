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

    /// <summary>
    /// A bundle's name is its lower-case path under the cache: ResourcePrefix + path + ResourceSuffix,
    /// e.g. "resources/ui/charuiprefab.unity3d". The package keeps its bundles under
    /// streamingAssetsPath/platformFolder.
    /// </summary>
    public static string ResourcePrefix = "resources/";
    public static string ResourceSuffix = ".unity3d";
    public static string platformFolder = "Android";

    public static string ResourceAnimation = "resources/animation";
    public static string ResourceMaleAnim = "resources/animation/male";
    public static string ResourceFemaleAnim = "resources/animation/female";
    public static string ResourceCharacterui = "resources/ui";
    public static string ResourceGameMusic = "resources/music";
    public static string ResourceBaseEffect = "resources/effect/effectbase";
    public static string ResourceGameEffect = "resources/effect/gameeffect";
    public static string ResourceMatchEffect = "resources/effect/matcheffect";
    public static string ResourceMatchEffectGuide = "resources/effect/matchguide";
    public static string ResourceMatchEffectPVP = "resources/effect/matchpvp";
    public static string ResourceUISound = "resources/sound/ui";
    public static string ResourceRoleTouchSound = "resources/sound/roletouch";
    public static string ResourceMatchSound = "resources/sound/match";
    public static string ResourceGuideSound = "resources/sound/guide";
    public static string ResourceMatchCV = "resources/sound/cv";
    public static string ResourceMatchRV = "resources/sound/rv";

    public static string GamePreLoadConfigFile = "Resources/GameConfig/PreLoadConfig";

    public static string CacheBasePath
    {
        get { return Application.persistentDataPath; }
    }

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
