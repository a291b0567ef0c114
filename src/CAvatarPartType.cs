/*
 * Defines avatar equipment slots and turns string tags such as "#Hair#" into slot values.
 * PartTypeConvert.ToEnum returns None with a warning on an unknown or null tag.
 * PartTypeConvertMinus1.ToEnum maps four tags one slot further along.
 */
using System.Collections.Generic;
using UnityEngine;

public enum CAvatarPartType
{
    /// <summary>
    /// 空的 不是一个装备位置
    /// </summary>
    None,
    /// <summary>
    /// 角色骨骼(主骨骼)
    /// </summary>
    Skeleton,
    /// <summary>
    /// 角色身体(裸体)
    /// </summary>
    Body,

    /// <summary>
    /// 角色END 基础模型部分最大值 切换骨骼使用
    /// </summary>
    PartEnd,
    /// <summary>
    /// 飘带
    /// </summary>
    HairLink,
    /// <summary>
    /// 脸type
    /// </summary>
    FaceLink,
    /// <summary>
    /// 背部
    /// </summary>
    BackLink,
    /// <summary>
    /// 头盔
    /// </summary>
    HelmetLink,
    /// <summary>
    /// 鞋子
    /// </summary>
    ShoseLink,
    /// <summary>
    /// All shares ShoseLink's value 8, so Count becomes 9, one past the last slot.
    /// </summary>
    All = ShoseLink,
    /// <summary>
    /// 部位总数
    /// </summary>
    Count,
}


/// <summary>
/// 将任务数组的索引修改为装备位置类型
/// </summary>
public class PartTypeConvert
{
    /// <summary>
    /// Both "#Face#" and "#Facial#" resolve to FaceLink.
    /// </summary>
    private static readonly Dictionary<string, CAvatarPartType> PartTypeDict = new Dictionary<string, CAvatarPartType>()
    {
        {"#Skeleton#",CAvatarPartType.Skeleton},
        {"#Body#"    ,CAvatarPartType.Body},
        {"#Hair#"    ,CAvatarPartType.HairLink},
        {"#Face#"    ,CAvatarPartType.FaceLink},
        {"#Back#"    ,CAvatarPartType.BackLink},
        {"#Helmet#"  ,CAvatarPartType.HelmetLink},
        {"#Shose#"   ,CAvatarPartType.ShoseLink},
        {"#Facial#" ,CAvatarPartType.FaceLink},
    };

    public static CAvatarPartType ToEnum(string str)
    {
        // The null test comes first because ContainsKey throws on a null key.
        var bWin = str != null && PartTypeDict.ContainsKey(str);
        if (!bWin)
        {
            Debug.LogWarning("类型转换错误" + str);
            return CAvatarPartType.None;
        }

        return PartTypeDict[str];
    }
}

public class PartTypeConvertMinus1
{
    /// <summary>
    /// "#Hair#" gives FaceLink (5) here but HairLink (4) in PartTypeConvert.
    /// </summary>
    private static readonly Dictionary<string, CAvatarPartType> PartTypeDict = new Dictionary<string, CAvatarPartType>()
    {
        {"#Hair#"  ,CAvatarPartType.FaceLink},
        {"#Face#"  ,CAvatarPartType.BackLink},
        {"#Back#"  ,CAvatarPartType.HelmetLink},
        {"#Helmet#",CAvatarPartType.ShoseLink},
    };

    public static CAvatarPartType ToEnum(string str)
    {
        // An unknown tag throws KeyNotFoundException instead of returning None.
        return PartTypeDict[str];
    }
}
