using System.Collections.Generic;

#if false
/// <summary>
/// Values are not in declaration order, and PartBegin and Body share 2, so a switch or dictionary
/// cannot hold both names as separate keys.
/// </summary>
public enum CAvatarPartType
{
    Skeleton = 0,
    /// <summary>
    /// Link types run from 4 to 7 in the same order as linkNodeName, so LinkBegin is the hair link.
    /// </summary>
    LinkBegin = 4,
    FaceLink = 5,
    BackLink = 6,
    HelmetLink = 7,
    PartBegin = 2,
    Head = 3,
    Body = 2,
    LinkEnd = 8,
}
#endif

public static class CAvatarPreEdit
{
    public static string GetLinkNodeName(CAvatarPartType linkType)
    {
        if ((linkType >= CAvatarPartType.HairLink) && linkType <= CAvatarPartType.ShoseLink)
        {
            // The offset from LinkBegin indexes linkNodeName; for example, FaceLink 5 gives index
            // 1, "w_face".
            return linkNodeName[(int)linkType - (int)CAvatarPartType.HairLink];
        }

        return string.Empty;
    }

    // 只能获得Part
    public static string GetPartName(CAvatarPartType partType)
    {
        // Only Body (2) and Head (3) pass, and the enum value indexes partName directly, so 2
        // gives "body".
        if ( partType >= CAvatarPartType.Body && partType <= CAvatarPartType.PartEnd )
        {
            return partName[(int)partType];
        }

        return string.Empty;
    }

    public static int GetPartIndex(int part)
    {
        // Zero, negatives and values above LinkEnd collapse to 0; any other value passes through
        // unchanged.
        if (part <= (int)CAvatarPartType.Skeleton || part > (int)CAvatarPartType.ShoseLink)
        {
            return 0;
        }

        return part;
    }

    public static string GetModelPath(CSexType sex)
    {
        return GetResoursePath(sex, CAvatarPartType.Skeleton);
    }

    public static string GetResoursePath(AvatarBase avatar)
    {
        return GetResoursePath((CSexType)avatar.bSex, (CAvatarPartType)avatar.bPartType, avatar.resourceName);
    }

    public static string GetResourseLowPath(AvatarBase avatar)
    {
        // Sex and part type are ignored; a resourceName of "x" gives "simple/x_low.asset".
        string strPath = strSimplyFolder;
        strPath += avatar.resourceName;
        strPath += strSuffix;
        strPath += strExtension;

        return strPath;
    }

    // 获得资源路径
    public static string GetResoursePath( CSexType sex, CAvatarPartType part, string resourceName = "" ) 
    {
        string strPath = CAvatarBasePath;
        string part_name;
        // Skeleton paths take no resourceName, and only Male and Female have a model, so any other
        // sex returns empty.
        if( part == CAvatarPartType.Skeleton )
        {
            // Skeleton 模板路径
            if( PartPaths.TryGetValue(part, out part_name))
            {
                strPath += part_name;
                if (sex == CSexType.Female)
                {
                    // Gives "avatar/model/female/female_1".
                    return strPath + "female/female_1";
                }
                else if (sex == CSexType.Male)
                {
                    return strPath + "male/male_1";
                }
            }
            else
            {
                return string.Empty;
            }
        }
        else 
        {
            string sex_path;
            // resourceName must split into exactly four '_' fields, and the second one names the
            // folder under the sex path. The default empty name splits into one field and yields
            // empty.
            string[] ids = resourceName.Split('_');
            // 检查配表
            if (ids.Length != 4 )
            {
                return string.Empty;
            }

            if (SexPaths.TryGetValue(sex, out sex_path))
            {
                strPath += sex_path;
                strPath += ids[1];
                strPath += "/";

                if (PartPaths.TryGetValue(part, out part_name))
                {
                    strPath += part_name;
                    // A male hair name "a_b_c_d" gives "avatar/male/b/hair/a_b_c_d". Part types
                    // with no PartPaths entry, such as LinkEnd, give empty.
                    strPath += resourceName;
                    DebugLog.LogZalvevia("资源路径： " + strPath);
                    return strPath;
                }
            }
        }
        return string.Empty;
    }

    // 是否Link类型
    public static bool IsLinkPartType(CAvatarPartType type)
    {
        return type >= CAvatarPartType.HairLink && type <= CAvatarPartType.ShoseLink;
    }

    // ui界面，通过锚点Avatar获得替换Avatar
    public static bool UiAvatarReplaceCheck(ref int partId)
    {
        if (TableMgrSys.Instance == null)
        {
            return false;
        }

        AvatarBase avatarBase = TableMgrSys.Instance.GetAvatarBase(partId);
        if (avatarBase == null)
        {
            return false;
        }

        // Only hair (LinkBegin) and body (PartBegin) rows have a replacement, stored at partId +
        // 50. partId changes only when that row exists.
        if (avatarBase.bPartType == (int)CAvatarPartType.HairLink ||
            avatarBase.bPartType == (int)CAvatarPartType.Body)
        {
            // Link类型的头发Part偏移此值
            int iReplaceId = partId + 50;
            avatarBase = TableMgrSys.Instance.GetAvatarBase(iReplaceId);

            if (avatarBase != null)
            {
                partId = iReplaceId;
                return true;
            }
        }

        return false;
    }

    // 是否需要检查互斥 未开启
    public static bool IsNeedCheckMutex(CAvatarPartType partId)
    {
       return false;
    }

    #region 变量定义

    public const int INVALID_ID = 0;
    // 命名
    private static readonly string[] resourseIDName = new string[] { string.Empty, "000", "00", "0", string.Empty };
    private static readonly string[] linkNodeName = new string[] { "w_hair", "w_face", "w_back", "w_head" };
    private static readonly string[] partName = new string[] { "none", string.Empty, "body", "head", "hair", "face", "back", "helmet" };

    public static string strSimplyFolder = "simple/";
    public static string strSuffix = "_low";
    public static string strExtension = ".asset";

    // 文件路径
    public static string CAvatarBasePath = "avatar/";
    private static Dictionary<CAvatarPartType, string> PartPaths = new Dictionary<CAvatarPartType,string>();
    private static Dictionary<CSexType, string> SexPaths = new Dictionary<CSexType, string>();

    static CAvatarPreEdit()
     {
         // Each key may be added only once. Body equals PartBegin, so adding Body as well would
         // throw ArgumentException and fail the type initializer.
         if (PartPaths == null) { PartPaths = new Dictionary<CAvatarPartType, string>(); }
 
         PartPaths.Add(CAvatarPartType.Skeleton, "model/");
         PartPaths.Add(CAvatarPartType.HairLink, "hair/");
         PartPaths.Add(CAvatarPartType.FaceLink, "face/");
         PartPaths.Add(CAvatarPartType.BackLink, "back/");
         PartPaths.Add(CAvatarPartType.HelmetLink, "helmet/");
         PartPaths.Add(CAvatarPartType.Body, "body/");
         PartPaths.Add(CAvatarPartType.PartEnd, "head/");

         if (SexPaths == null) { SexPaths = new Dictionary<CSexType, string>(); }
 
         SexPaths.Add(CSexType.Male, "male/");
         SexPaths.Add(CSexType.Female, "female/");
         SexPaths.Add(CSexType.Common, "common/"); 
     }

    #endregion
}
