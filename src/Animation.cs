/// 动画数据结构。


using UnityEngine;

/// <summary>
/// 动画数据结构，同时也表示动画的循环模式。
/// </summary>
public class stAnimationDataStruct
{
    /// <summary>
    /// Each value equals the loop mode number given in its comment, so changing a value renumbers
    /// that mode. Animation_Null is -1, which keeps it outside modes 0 to 7.
    /// </summary>
    public enum AnimationTypeEnum
    {
        /// <summary>
        /// 这套动画有一些问题, dwTimeLoop=2
        /// </summary>
        Animation_Null = -1,

        /// <summary>
        /// 循环模式0：这些动画是单循环的(第0个就是Type)
        /// </summary>
        Animation_Stop = 0,
        /// <summary>
        /// 循环模式1：这些动画是循环的(第0个就是Type)
        /// </summary>
        Animation_Loop = 1,
        /// <summary>
        /// 循环模式2：这些动画都是从0循环到最后一帧，然后game会自动修改到下一个类型，一般用于角色的移动、攻击、施法动作。
        /// (第0个就是Type) 比如说按换蓝Game会把此动画改成Stop0
        /// </summary>
        Animation_OverLifeOver = 2,
        /// <summary>
        /// 循环模式3：(不因为生命到了0而修改动画类型) 这些动画都是从0循环到最后一帧，
        /// 然后game会自动修改到下一个类型，一般用于角色的移动、攻击、施法动作。 
        /// (Type实际是Stop)
        /// </summary>
        Animation_OverLifeOver2 = 3,
        /// <summary>
        /// 循环模式4：这些动画是单循环的(第1个就是Stop)
        /// </summary>
        Animation_Stop0 = 4,
        /// <summary>
        /// 循环模式5：(与Animation_OverLifeOver2 相似，当循环完成后，动画类型为 Miss) 
        /// 可用作，每次循环一次之后，角色就给予相应的生命值减少。
        /// </summary>
        Animation_WaitLoop = 5,
        /// <summary>
        /// 不显示此动画 (循环模式6)
        /// </summary>
        Animation_NoDisplay = 6,
        /// <summary>
        /// 循环模式7：(第[0]就是Animation_Back)
        /// </summary>
        Animation_Back = 7,

    }

    /// <summary>
    /// 动画的循环顺序
    /// </summary>
    public enum AniPlayOrderEnum
    {
        // 顺侧
        AniPlayOrder_Asc,
        // 逆序
        AniPlayOrder_Desc,
    }

    /// <summary>
    /// 动画中是否对资源进行镜像
    /// </summary>
    public enum MirrorEnum
    {
        /// <summary>
        /// Mirror_Null is 0, so an eMirror that is never assigned reads as Mirror_Null. The
        /// constructor below sets Mirror_Normal instead.
        /// </summary>
        Mirror_Null,
        Mirror_Normal,
        Mirror_AddFrame,
        Mirror_AutoDir,
    }

    /// 动画操作名称
    public string strAnimation;
    // 对应的组号
    public int nGroup;
	// 动画组的个数
    public int nGroupCount;
    // 表示4或8方向
    public int nDir;
    // 对应的循环形式
    public AnimationTypeEnum eType;
    // 动画播放的顺序：升序或降序
    public AniPlayOrderEnum eOrder;
    // 表示时间多少倍于OnTimer 默认值为1
    public int nTimeLoop;
    // 是否镜像
    public MirrorEnum eMirror;
    // 调整动画速度，单位是"millisecond/frame" 取值范围：0-1000
    // 如果设为0，就使用动画文件中的数据了。
    public int nAnispeed;
    // 是否有阴影
    public bool bHasShadow;
}

/// <summary>
/// Rdl的动画数据链
/// </summary>
public class stAnimationStruct : stAnimationDataStruct
{
    /// <summary>
    /// Fields not set here keep their type defaults: nGroupCount and nSortAddY are 0, and eOrder is
    /// AniPlayOrder_Asc because it is the first enum member.
    /// </summary>
    public stAnimationStruct()
    {
        strAnimation = string.Empty;
        nGroup = 0;
        nDir = 1;
        eType = AnimationTypeEnum.Animation_Loop;
        nTimeLoop = 0;
        eMirror = MirrorEnum.Mirror_Normal;
        // 120 ms per frame lies inside the 0-1000 range. Because it is nonzero, it replaces the
        // speed stored in the animation file.
        nAnispeed = 120;
        bHasShadow = false;
        nHeight = 0;
        nMagicAdjust = 0;
        // Only the low 32 bits are set, so the value fits in the ulong with the upper half zero.
        dwColor = 0xFFFFFFFF;
    }

    private ulong dwColor;

    // 这个主要是给主体角色的     如求战的动画，把它居中。
    private int nHeight;

    private int nMagicAdjust;

    // 把Animation排序到比对应人物前或后一点点，值可正可负。
    private int nSortAddY;
}
