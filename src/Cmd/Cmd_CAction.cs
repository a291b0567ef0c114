/*
 * Defines the enum contracts that protobuf-net uses for action-related messages: error codes,
 * attribute slots, visibility flags, character states, block outcomes, hint texts for action
 * points, item-gain sources and ball motion kinds. The types hold no logic and share no state;
 * they only fix the numbers that travel in messages and that other code compares against. Each
 * ProtoEnum attribute repeats its member's name and number, so any renaming or renumbering has to
 * change both places together. Several enums use zero as a harmless default (none, hidden, fail),
 * while ActionErrNum and BallActionType begin at 1 and have no zero member.
 */
namespace Cmd
{
    /// <summary>
    /// Error codes for a rejected action. The first code is 1, so a default-initialised value of 0
    /// names no error here, and a switch over these codes only sees it through its default branch.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "ActionErrNum")]
    public enum ActionErrNum
    {
        [ProtoBuf.ProtoEnum(Name = "DISTANCE_TO_LARGE", Value = 1)]
        DISTANCE_TO_LARGE = 1,
        [ProtoBuf.ProtoEnum(Name = "ANIM_IN_CD", Value = 2)]
        ANIM_IN_CD = 2,
    }

    #region 动作点类型
    /// <summary>
    /// Indexes the attribute slots, with StatNone at 0 as the unset value and numbering kept
    /// contiguous up to StatMax.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "AttrType")]
    public enum AttrType
    {
        [ProtoBuf.ProtoEnum(Name = "StatNone", Value = 0)]
        StatNone = 0,
        [ProtoBuf.ProtoEnum(Name = "StatRun", Value = 1)]
        StatRun = 1,
        [ProtoBuf.ProtoEnum(Name = "StatJump", Value = 2)]
        StatJump = 2,
        [ProtoBuf.ProtoEnum(Name = "StatStr", Value = 3)]
        StatStr = 3,
        [ProtoBuf.ProtoEnum(Name = "StatPass", Value = 4)]
        StatPass = 4,
        [ProtoBuf.ProtoEnum(Name = "StatDribble", Value = 5)]
        StatDribble = 5,
        [ProtoBuf.ProtoEnum(Name = "StatRebound", Value = 6)]
        StatRebound = 6,
        [ProtoBuf.ProtoEnum(Name = "StatBlock", Value = 7)]
        StatBlock = 7,
        [ProtoBuf.ProtoEnum(Name = "StatSteal", Value = 8)]
        StatSteal = 8,
        [ProtoBuf.ProtoEnum(Name = "Stat2Point", Value = 9)]
        Stat2Point = 9,
        [ProtoBuf.ProtoEnum(Name = "Stat3Point", Value = 10)]
        Stat3Point = 10,
        [ProtoBuf.ProtoEnum(Name = "StatDrive", Value = 11)]
        StatDrive = 11,
        [ProtoBuf.ProtoEnum(Name = "StatClose", Value = 12)]
        StatClose = 12,
        /// <summary>
        /// StatMax is one past StatClose, so its value 13 equals the number of values 0 through 12,
        /// and a loop or array bounded by it covers every slot including StatNone. Adding a stat
        /// means inserting it before StatMax and raising StatMax by one to keep that property.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "StatMax", Value = 13)]
        StatMax = 13,
    }
    /// <summary>
    /// Two-valued visibility setting, with hidden at 0 so that a field never written reads as not
    /// visible rather than visible.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "AttrVisibleConf")]
    public enum AttrVisibleConf
    {

        [ProtoBuf.ProtoEnum(Name = "ATTR_VISIBLE_CONF_NO", Value = 0)]
        ATTR_VISIBLE_CONF_NO = 0, //属性不可见
        [ProtoBuf.ProtoEnum(Name = "ATTR_VISIBLE_CONF_YES", Value = 1)]
        ATTR_VISIBLE_CONF_YES = 1, //属性可见
    }
    #endregion


    /// <summary>
    /// States run without gaps from 0 to 37 (36 and 37 are client-side only). STATE_NONE is the zero default, so an unset state
    /// reads as none rather than as standing.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "CHARACTER_STATE")]
    public enum CHARACTER_STATE
    {
        [ProtoBuf.ProtoEnum(Name = "STATE_NONE", Value = 0)]
        STATE_NONE = 0,
        [ProtoBuf.ProtoEnum(Name = "STATE_STAND", Value = 1)]
        STATE_STAND = 1,        // 静止
        [ProtoBuf.ProtoEnum(Name = "STATE_MOVE", Value = 2)]
        STATE_MOVE = 2,        // 移动
        [ProtoBuf.ProtoEnum(Name = "STATE_PASSIN", Value = 3)]
        STATE_PASSIN = 3,        // 传球
        [ProtoBuf.ProtoEnum(Name = "STATE_PASSOUT", Value = 4)]
        STATE_PASSOUT = 4,        // 被传接球
        [ProtoBuf.ProtoEnum(Name = "STATE_SHOOT", Value = 5)]
        STATE_SHOOT = 5,        // 投篮
        [ProtoBuf.ProtoEnum(Name = "STATE_STEALIN", Value = 6)]
        STATE_STEALIN = 6,        // 抢断
        [ProtoBuf.ProtoEnum(Name = "STATE_STEALOUT", Value = 7)]
        STATE_STEALOUT = 7,        // 被抢断
        [ProtoBuf.ProtoEnum(Name = "STATE_CATCH", Value = 8)]
        STATE_CATCH = 8,        // 接球
        [ProtoBuf.ProtoEnum(Name = "STATE_ALLYOOP", Value = 9)]
        STATE_ALLYOOP = 9,        // 被妙传
        [ProtoBuf.ProtoEnum(Name = "STATE_DIRVEIN", Value = 10)]
        STATE_DIRVEIN = 10,        // 突破
        [ProtoBuf.ProtoEnum(Name = "STATE_BLOCK", Value = 11)]
        STATE_BLOCK = 11,        // 盖帽
        [ProtoBuf.ProtoEnum(Name = "STATE_BLOCKOUT", Value = 12)]
        STATE_BLOCKOUT = 12,        // 被盖帽
        [ProtoBuf.ProtoEnum(Name = "STATE_DUNK", Value = 13)]
        STATE_DUNK = 13,        // 扣篮
        [ProtoBuf.ProtoEnum(Name = "STATE_LAYUP", Value = 14)]
        STATE_LAYUP = 14,		 // 上篮
        [ProtoBuf.ProtoEnum(Name = "STATE_REBOUND", Value = 15)]
        STATE_REBOUND = 15,        // 篮板
        [ProtoBuf.ProtoEnum(Name = "STATE_TIPIN", Value = 16)]
        STATE_TIPIN = 16,        // 补篮
        [ProtoBuf.ProtoEnum(Name = "STATE_BOXOUT", Value = 17)]
        STATE_BOXOUT = 17,        // 卡位
        [ProtoBuf.ProtoEnum(Name = "STATE_BACKDOWN", Value = 18)]
        STATE_BACKDOWN = 18,        // 背身单打
        [ProtoBuf.ProtoEnum(Name = "STATE_SCREEN", Value = 19)]
        STATE_SCREEN = 19,        // 掩护
        [ProtoBuf.ProtoEnum(Name = "STATE_FACEUP", Value = 20)]
        STATE_FACEUP = 20,        // 面筐单打
        [ProtoBuf.ProtoEnum(Name = "STATE_PIVOT", Value = 21)]
        STATE_PIVOT = 21,        // 后撤步
        [ProtoBuf.ProtoEnum(Name = "STATE_CROSSOVER", Value = 22)]
        STATE_CROSSOVER = 22,        // 运球变向
        [ProtoBuf.ProtoEnum(Name = "STATE_CHECK", Value = 23)]
        STATE_CHECK = 23,        // 跟防
        [ProtoBuf.ProtoEnum(Name = "STATE_TIPOFF", Value = 24)]
        STATE_TIPOFF = 24,        // 跳球
        [ProtoBuf.ProtoEnum(Name = "STATE_DIVECATCH", Value = 25)]
        STATE_DIVECATCH = 25,        // 飞身救球
        [ProtoBuf.ProtoEnum(Name = "STATE_COLLISION", Value = 26)]
        STATE_COLLISION = 26,        // 碰撞
        [ProtoBuf.ProtoEnum(Name = "STATE_VICTORY", Value = 27)]
        STATE_VICTORY = 27,       // 胜利
        [ProtoBuf.ProtoEnum(Name = "STATE_LOSE", Value = 28)]
        STATE_LOSE = 28,       // 输
        [ProtoBuf.ProtoEnum(Name = "STATE_CUTIN", Value = 29)]
        STATE_CUTIN = 29,     // 秀招
        [ProtoBuf.ProtoEnum(Name = "STATE_DISTURB", Value = 30)]
        STATE_DISTURB = 30,     // 被干扰
        [ProtoBuf.ProtoEnum(Name = "STATE_REQUESTBALL", Value = 31)]
        STATE_REQUESTBALL = 31,     // 要球
        [ProtoBuf.ProtoEnum(Name = "STATE_INTERCEPT", Value = 32)]
        STATE_INTERCEPT = 32,		//抢入
        [ProtoBuf.ProtoEnum(Name = "STATE_CELEBRATE", Value = 33)]
        STATE_CELEBRATE = 33,		//庆祝
        [ProtoBuf.ProtoEnum(Name = "STATE_TIPOUT", Value = 34)]
        STATE_TIPOUT = 34,		// 补篮打铁
        [ProtoBuf.ProtoEnum(Name = "STATE_FAKEAROUND", Value = 35)]
        STATE_FAKEAROUND = 35,     // 绕前防
        /// <summary>
        /// Unlike every other member of this enum, these two carry no ProtoEnum attribute; they
        /// continue the numbering straight after STATE_FAKEAROUND at 35.
        /// </summary>
        STATE_NORMAL = 36,
        STATE_ONBALL = 37,
    };

    #region block的类型
    /// <summary>
    /// Outcome of a block attempt. BLOCK_FAIL holds 0, so an unset outcome reads as a block that
    /// did not succeed, while BLOCK_NONE at 6 is the separate value for a block that was not
    /// attempted at all; checks that must tell these apart have to compare against both numbers
    /// rather than treating zero as no block.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "BLOCK_TYPE")]
    public enum BLOCK_TYPE
    {
        [ProtoBuf.ProtoEnum(Name = "BLOCK_FAIL", Value = 0)]
        BLOCK_FAIL = 0,       // 未盖帽
        [ProtoBuf.ProtoEnum(Name = "BLOCK_TYPE_A", Value = 1)]
        BLOCK_TYPE_A = 1,       // A类型盖帽, 一定缠帽, 概率失败
        [ProtoBuf.ProtoEnum(Name = "BLOCK_TYPE_B", Value = 2)]
        BLOCK_TYPE_B = 2,       // B类型盖帽, 一定封盖, 概率失败
        [ProtoBuf.ProtoEnum(Name = "BLOCK_TYPE_C", Value = 3)]
        BLOCK_TYPE_C = 3,       // C类型盖帽, 概率成功
        [ProtoBuf.ProtoEnum(Name = "BLOCK_TYPE_D", Value = 4)]
        BLOCK_TYPE_D = 4,       // D类型盖帽, 概率失败
        [ProtoBuf.ProtoEnum(Name = "BLOCK_TYPE_CATCH_FAIL", Value = 5)]
        BLOCK_TYPE_CATCH_FAIL = 5,       // 盖帽且接球失败
        [ProtoBuf.ProtoEnum(Name = "BLOCK_NONE", Value = 6)]
        BLOCK_NONE = 6,       // 不进行盖帽
    }

    #endregion
    #region 动作点文本信息
    /// <summary>
    /// Hint codes shown for action points. POINTS_NONE at 0 means no text; the real codes start at
    /// 128 and run without gaps to 149, giving 22 codes, with nothing assigned from 1 to 127. A new
    /// hint appended at 150 keeps the run contiguous.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "ActionPointsText")]
    public enum ActionPointsText
    {
        [ProtoBuf.ProtoEnum(Name = "POINTS_NONE", Value = 0)]
        POINTS_NONE = 0,        // 不显示文本
        [ProtoBuf.ProtoEnum(Name = "JUMP_TOO_SOON", Value = 128)]
        JUMP_TOO_SOON = 128,        // 起跳太早
        [ProtoBuf.ProtoEnum(Name = "BALL_CLOSE_TO_FLOOR", Value = 129)]
        BALL_CLOSE_TO_FLOOR = 129,        // 球太靠近地面
        [ProtoBuf.ProtoEnum(Name = "BALL_HEIGHT_TOO_LOW", Value = 130)]
        BALL_HEIGHT_TOO_LOW = 130,        // 球高度太低
        [ProtoBuf.ProtoEnum(Name = "BALL_HEIGHT_TOO_HIGH", Value = 131)]
        BALL_HEIGHT_TOO_HIGH = 131,        // 球的高度太高
        [ProtoBuf.ProtoEnum(Name = "BALL_NOT_FALL", Value = 132)]
        BALL_NOT_FALL = 132,        // 篮球未下落
        [ProtoBuf.ProtoEnum(Name = "BALL_NOT_IN_ANGLE", Value = 133)]
        BALL_NOT_IN_ANGLE = 133,        // 球不在扣篮角度范围中
        [ProtoBuf.ProtoEnum(Name = "BALL_NOT_IN_EDGE", Value = 134)]
        BALL_NOT_IN_EDGE = 134,        // 球与篮板的横向距离超出范围
        [ProtoBuf.ProtoEnum(Name = "BALL_IS_IN_BOXOUT", Value = 135)]
        BALL_IS_IN_BOXOUT = 135,        // 前方有卡位
        [ProtoBuf.ProtoEnum(Name = "STEAL_IN_PROTECTION", Value = 136)]
        STEAL_IN_PROTECTION = 136,        // 满血单打时不可抢断
        [ProtoBuf.ProtoEnum(Name = "STEAL_NOT_IN_EDGE", Value = 137)]
        STEAL_NOT_IN_EDGE = 137,        // 不在单打球员正侧面
        [ProtoBuf.ProtoEnum(Name = "STEAL_BACK_DOWN_FRONT", Value = 138)]
        STEAL_BACK_DOWN_FRONT = 138,        // 单打球员在上篮后摇做假动作时不能正面抢断
        [ProtoBuf.ProtoEnum(Name = "DIVE_CATCH_TOO_HIGH", Value = 139)]
        DIVE_CATCH_TOO_HIGH = 139,        // 球过高不能扑救
        [ProtoBuf.ProtoEnum(Name = "DIVE_CATCH_TOO_FAR", Value = 140)]
        DIVE_CATCH_TOO_FAR = 140,        // 球过远不能扑救
        [ProtoBuf.ProtoEnum(Name = "SHOOT_BE_DISTURBED", Value = 141)]
        SHOOT_BE_DISTURBED = 141,        // 投篮被干扰
        [ProtoBuf.ProtoEnum(Name = "SHOOT_TOO_FAR", Value = 142)]
        SHOOT_TOO_FAR = 142,        // 距离篮筐太远不能投三分
        [ProtoBuf.ProtoEnum(Name = "BLOCK_NOT_IN_BACK", Value = 143)]
        BLOCK_NOT_IN_BACK = 143,        // 不处于封盖范围内
        [ProtoBuf.ProtoEnum(Name = "BLOCK_TOO_FAR", Value = 144)]
        BLOCK_TOO_FAR = 144,        // 距离球员太远无法封盖
        [ProtoBuf.ProtoEnum(Name = "BLOCK_TOO_SOON", Value = 145)]
        BLOCK_TOO_SOON = 145,        // 封盖过早
        [ProtoBuf.ProtoEnum(Name = "BLOCK_TOO_LATE", Value = 146)]
        BLOCK_TOO_LATE = 146,        // 封盖过晚
        [ProtoBuf.ProtoEnum(Name = "LAYUP_TOO_FAR", Value = 147)]
        LAYUP_TOO_FAR = 147,        // 距离底线太远
        [ProtoBuf.ProtoEnum(Name = "LAYUP_OBSTRUCTED", Value = 148)]
        LAYUP_OBSTRUCTED = 148,        // 上篮突破路线受阻
        [ProtoBuf.ProtoEnum(Name = "GOTO_DEFEND_AREA", Value = 149)]
        GOTO_DEFEND_AREA = 149,        // 回到禁区后再使用该派生
    }
    #endregion

    /// <summary>
    /// Records where an added item came from. Zero is the illegal source, so a source left unset
    /// cannot be mistaken for a purchase or any other real source.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "AddItemSourceConf")]
    public enum AddItemSourceConf
    {
        [ProtoBuf.ProtoEnum(Name = "ADD_ITEM_SOURCE_CONF_NONE", Value = 0)]
        ADD_ITEM_SOURCE_CONF_NONE = 0, //非法元素充植。
        [ProtoBuf.ProtoEnum(Name = "ADD_ITEM_SOURCE_CONF_BUY", Value = 1)]
        ADD_ITEM_SOURCE_CONF_BUY = 1, //购买。
        [ProtoBuf.ProtoEnum(Name = "ADD_ITEM_SOURCE_CONF_SALE", Value = 2)]
        ADD_ITEM_SOURCE_CONF_SALE = 2, //出售，用来兑入元素。
        [ProtoBuf.ProtoEnum(Name = "ADD_ITEM_SOURCE_CONF_TASK", Value = 3)]
        ADD_ITEM_SOURCE_CONF_TASK = 3, //任务。
        [ProtoBuf.ProtoEnum(Name = "ADD_ITEM_SOURCE_CONF_OPENBOX", Value = 4)]
        ADD_ITEM_SOURCE_CONF_OPENBOX = 4, //开箱子。
        [ProtoBuf.ProtoEnum(Name = "ADD_ITEM_SOURCE_CONF_MAIL", Value = 5)]
        ADD_ITEM_SOURCE_CONF_MAIL = 5, //邮件。
        [ProtoBuf.ProtoEnum(Name = "ADD_ITEM_SOURCE_CONF_GAME", Value = 6)]
        ADD_ITEM_SOURCE_CONF_GAME = 6, //游戏服务器直接给的。
        [ProtoBuf.ProtoEnum(Name = "ADD_ITEM_SOURCE_CONF_GM", Value = 7)]
        ADD_ITEM_SOURCE_CONF_GM = 7, //GM工具加的。
        /// <summary>
        /// At 8, one past the GM source, MAX equals the count of values 0 through 7; a new source
        /// goes before it, with MAX moved up by one.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "ADD_ITEM_SOURCE_CONF_MAX", Value = 8)]
        ADD_ITEM_SOURCE_CONF_MAX = 8, //最大值。
    }
    /// <summary>
    /// How the ball moves during an action: on its own arc or carried along with its holder. Like
    /// ActionErrNum, it starts at 1 with no zero member, so a default value of 0 matches neither
    /// motion.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "BallActionType")]
    public enum BallActionType
    {
        [ProtoBuf.ProtoEnum(Name = "BALL_ACTION_PARABOLA", Value = 1)]
        BALL_ACTION_PARABOLA = 1,        // 独立抛物线动作
        [ProtoBuf.ProtoEnum(Name = "BALL_ACTION_UPDATE_OWNER", Value = 2)]
        BALL_ACTION_UPDATE_OWNER = 2,        // 跟随持球人移动
    }
}
