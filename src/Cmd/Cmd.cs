/*
 * Declares the integer codes that client and server exchange through protobuf-net. These are
 * command identifiers for scene traffic (SceneUserParam) and session traffic (SessionUserParam),
 * plus small value sets for rune kinds, shot clock transitions, attribute kinds, shot outcomes and
 * styles, skill effects, system message kinds, task groups and task reward progress. There are no
 * methods and no shared state: each enum is marked with ProtoContract and each member with
 * ProtoEnum, whose Name repeats the member name and whose Value repeats the C# constant. Protobuf
 * carries an enum as its integer, so peers must agree on the numbers, not the names, and
 * renumbering a member changes what an existing number means on the wire. Several enums start
 * above zero or leave gaps, which matters wherever a default or an unlisted integer can appear.
 */
using ProtoBuf;

namespace Cmd
{
    /// <summary>
    /// 符文类型
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RuneType")]
    public enum RuneType
    {
        
        /// <summary>
        /// Value 0 is also default(RuneType), so a RuneType field that was never assigned in C#
        /// reads as RUNE_TYPE_NONE rather than as an unnamed number.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"RUNE_TYPE_NONE", Value=0)]
        RUNE_TYPE_NONE = 0,
        /// <summary>
        /// CORE and SUB are the only members between NONE and MAX, so a check such as value &gt;
        /// RUNE_TYPE_NONE &amp;&amp; value &lt; RUNE_TYPE_MAX accepts exactly these two.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"RUNE_TYPE_CORE", Value=1)]
        RUNE_TYPE_CORE = 1,
        /// <summary>
        /// SUB is 2, one below RUNE_TYPE_MAX, so it is the last member a loop running up to but not
        /// including MAX would visit.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"RUNE_TYPE_SUB", Value=2)]
        RUNE_TYPE_SUB = 2,
        /// <summary>
        /// RUNE_TYPE_MAX equals the number of members declared before it (NONE, CORE and SUB make
        /// 3). As a bound it covers indexes 0 for NONE through 2 for SUB. A new kind placed before
        /// MAX needs MAX raised by one, or that bound stays one short.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"RUNE_TYPE_MAX", Value=3)]
        RUNE_TYPE_MAX = 3
    }
    
    /// <summary>
    /// 场景执行和用户相关参数
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SceneUserParam")]
    public enum SceneUserParam
    {
        /// <summary>
        ///  回显时间测试
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SCENE_ECHO_TIME_TEST", Value=1)]
        SCENE_ECHO_TIME_TEST = 1,
        /// <summary>
        ///  添加地图NPC Usre
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ADD_MAP_NPC_USER_CMD", Value=2)]
        ADD_MAP_NPC_USER_CMD = 2,
        /// <summary>
        /// 服务器往客户端推送延时时间。
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PUSH_CLIENT_DELAY_CMD", Value=4)]
        PUSH_CLIENT_DELAY_CMD = 4,
        /// <summary>
        /// Server 每1秒心跳通知客户端
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SERVER_HEARTBEAT_TO_CLIENT_CMD", Value=5)]
        SERVER_HEARTBEAT_TO_CLIENT_CMD = 5,
        /// <summary>
        /// Server 更新游戏数据,定时5秒
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_GAME_DATA_CMD", Value=6)]
        UPDATE_GAME_DATA_CMD = 6,
        /// <summary>
        /// 客户端朝向信息通知
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROTATE_INFO_USER_CMD", Value=19)]
        ROTATE_INFO_USER_CMD = 19,
        /// <summary>
        /// 开始移动
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"START_MOVE_USER_CMD", Value=20)]
        START_MOVE_USER_CMD = 20,
        /// <summary>
        /// 移动位置信息
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"MOVE_POS_INFO_USER_CMD", Value=21)]
        MOVE_POS_INFO_USER_CMD = 21,
        /// <summary>
        /// 自己移动位置信息
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"MOVE_POS_INFO_SELF_USER_CMD", Value=22)]
        MOVE_POS_INFO_SELF_USER_CMD = 22,
        /// <summary>
        /// 停止移动
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"STOP_MOVE_USER_CMD", Value=23)]
        STOP_MOVE_USER_CMD = 23,
        /// <summary>
        /// COLLISION_STAND_USER_CMD (24) carries no summary. The next member is 28, so 25 to 27 are
        /// unnamed in SceneUserParam and Enum.IsDefined returns false for them. SceneUserParam also
        /// has no member with value 0, so default(SceneUserParam) is itself an unnamed value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_STAND_USER_CMD", Value=24)]
        COLLISION_STAND_USER_CMD = 24,
        /// <summary>
        /// 队员得球了
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CATCH_BALL_INFO_CMD", Value=28)]
        CATCH_BALL_INFO_CMD = 28,
        /// <summary>
        /// 失去球
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"LOSE_BALL_INFO_CMD", Value=29)]
        LOSE_BALL_INFO_CMD = 29,
        /// <summary>
        /// 球的状态发生改变
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BALL_STATE_CHANGE_CMD", Value=30)]
        BALL_STATE_CHANGE_CMD = 30,
        /// <summary>
        /// 丢球
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BALL_DROP_BALL_CMD", Value=31)]
        BALL_DROP_BALL_CMD = 31,
        /// <summary>
        /// 抢断
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"STEAL_IN_ANIM_CMD", Value=32)]
        STEAL_IN_ANIM_CMD = 32,
        /// <summary>
        /// STEAL_IN_ACTION_CMD takes 33, directly after STEAL_IN_ANIM_CMD at 32. The summary above
        /// 32 covers only that member. This code and 34 are distinct values that a dispatch on the
        /// integer must route separately.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"STEAL_IN_ACTION_CMD", Value=33)]
        STEAL_IN_ACTION_CMD = 33,
        /// <summary>
        /// STEAL_OUT_ACTION_CMD is 34. The following PASS_BALL_ANIM_CMD is 35, so there is no spare
        /// value between the STEAL_ and PASS_BALL_ members.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"STEAL_OUT_ACTION_CMD", Value=34)]
        STEAL_OUT_ACTION_CMD = 34,
        /// <summary>
        /// 传球 吊球
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PASS_BALL_ANIM_CMD", Value=35)]
        PASS_BALL_ANIM_CMD = 35,
        /// <summary>
        /// PASS_BALL_RET_CMD is 37, not 36, and no member of SceneUserParam uses 36. Casting a
        /// received 36 to SceneUserParam does not throw, but the result matches no case label.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PASS_BALL_RET_CMD", Value=37)]
        PASS_BALL_RET_CMD = 37,
        /// <summary>
        /// PASS_BALL_IN_NOTIFY_CMD is 38. The members named PASS_BALL_ use 35, 37 and 38, and 39
        /// begins SHOOT_BALL_ANIM_CMD.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PASS_BALL_IN_NOTIFY_CMD", Value=38)]
        PASS_BALL_IN_NOTIFY_CMD = 38,
        /// <summary>
        /// 投篮(包含投3分，补篮，吊篮)
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_BALL_ANIM_CMD", Value=39)]
        SHOOT_BALL_ANIM_CMD = 39,
        /// <summary>
        /// 盖帽
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BLOCK_ANIM_CMD", Value=41)]
        BLOCK_ANIM_CMD = 41,
        /// <summary>
        /// BLOCK_CMD (42) sits between BLOCK_ANIM_CMD at 41 and BE_BLOCKED_CMD at 43. Value 40 is
        /// unnamed, leaving a one-value gap between SHOOT_BALL_ANIM_CMD at 39 and the BLOCK_
        /// members.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BLOCK_CMD", Value=42)]
        BLOCK_CMD = 42,
        /// <summary>
        /// BE_BLOCKED_CMD is 43 and is followed by DUNK_ANIM_CMD at 44. Every integer from 41
        /// through 58 names a member, while 59 does not.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BE_BLOCKED_CMD", Value=43)]
        BE_BLOCKED_CMD = 43,
        /// <summary>
        /// 灌篮
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"DUNK_ANIM_CMD", Value=44)]
        DUNK_ANIM_CMD = 44,
        /// <summary>
        /// DUNK_CMD (45) has no summary of its own and is a separate code from DUNK_ANIM_CMD at 44.
        /// A dispatch keyed on the integer treats them as two messages.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"DUNK_CMD", Value=45)]
        DUNK_CMD = 45,
        /// <summary>
        /// 上篮
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"LAYUP_ANIM_CMD", Value=46)]
        LAYUP_ANIM_CMD = 46,
        /// <summary>
        /// 篮板球
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"REBOUND_ANIM_CMD", Value=47)]
        REBOUND_ANIM_CMD = 47,
        /// <summary>
        /// 补篮
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TIP_IN_ANIM_CMD", Value=48)]
        TIP_IN_ANIM_CMD = 48,
        /// <summary>
        /// 挡拆
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BOX_OUT_ANIM_CMD", Value=49)]
        BOX_OUT_ANIM_CMD = 49,
        /// <summary>
        /// SCREEN_ANIM_CMD is 50. The summary above BOX_OUT_ANIM_CMD at 49 applies to that member
        /// only, so the two stay independent codes.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SCREEN_ANIM_CMD", Value=50)]
        SCREEN_ANIM_CMD = 50,
        /// <summary>
        /// 转身
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"FACE_UP_ANIM_CMD", Value=51)]
        FACE_UP_ANIM_CMD = 51,
        /// <summary>
        /// 变向运球
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CROSSOVER_ANIM_CMD", Value=52)]
        CROSSOVER_ANIM_CMD = 52,
        /// <summary>
        /// The Name string in the attribute repeats the member name DIRVEIN_ANIM_CMD exactly.
        /// Renaming only the C# member leaves the schema name as written here, and the wire value
        /// 53 is unaffected either way.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"DIRVEIN_ANIM_CMD", Value=53)]
        DIRVEIN_ANIM_CMD = 53,
        /// <summary>
        /// 撞人
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CHECK_ANIM_CMD", Value=54)]
        CHECK_ANIM_CMD = 54,
        /// <summary>
        /// BACKDOWN_ANIM_CMD (55) and BE_BACKDOWN_ANIM_CMD (56) have names that differ only by the
        /// BE_ prefix, yet they are distinct integers and distinct messages.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BACKDOWN_ANIM_CMD", Value=55)]
        BACKDOWN_ANIM_CMD = 55,
        /// <summary>
        /// BE_BACKDOWN_ANIM_CMD, at 56, is followed by TIP_OFF_ANIM_CMD at 57. This keeps the run
        /// from 41 unbroken up to CUT_IN_ANIM_CMD at 58.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BE_BACKDOWN_ANIM_CMD", Value=56)]
        BE_BACKDOWN_ANIM_CMD = 56,
        /// <summary>
        /// 跳球
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TIP_OFF_ANIM_CMD", Value=57)]
        TIP_OFF_ANIM_CMD = 57,
        /// <summary>
        /// 切入
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CUT_IN_ANIM_CMD", Value=58)]
        CUT_IN_ANIM_CMD = 58,
        /// <summary>
        /// DIVE_CATCH_ANIM_CMD takes 60, leaving 59 unnamed. From here to BE_SCREENED_ANIM_CMD at
        /// 74 the values are contiguous again.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"DIVE_CATCH_ANIM_CMD", Value=60)]
        DIVE_CATCH_ANIM_CMD = 60,
        /// <summary>
        /// 卡位
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PIOVT_ANIM_CMD", Value=61)]
        PIOVT_ANIM_CMD = 61,
        /// <summary>
        /// PASS_INTERCEPT_ANIM_NOTIFY_CMD (62) has no summary. Its name ends in NOTIFY_CMD like
        /// PASS_BALL_IN_NOTIFY_CMD at 38 and ALLYOOP_START_NOTIFY_CMD at 69, but the three values
        /// are not adjacent.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PASS_INTERCEPT_ANIM_NOTIFY_CMD", Value=62)]
        PASS_INTERCEPT_ANIM_NOTIFY_CMD = 62,
        /// <summary>
        /// 要球
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"REQUEST_BALL_ANIM_CMD", Value=63)]
        REQUEST_BALL_ANIM_CMD = 63,
        /// <summary>
        /// 干扰
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"DISTURB_ANIM_CMD", Value=64)]
        DISTURB_ANIM_CMD = 64,
        /// <summary>
        /// 拨投跳球
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TIPOUT_ANIM_CMD", Value=65)]
        TIPOUT_ANIM_CMD = 65,
        /// <summary>
        /// BLOCK_CATCH_ANIM_CMD is 66. None of the members from 66 through 73 carries a summary, so
        /// their names and integers are the only description this contract gives.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BLOCK_CATCH_ANIM_CMD", Value=66)]
        BLOCK_CATCH_ANIM_CMD = 66,
        /// <summary>
        /// ALLYOOP_ANIM_CMD (67), ALLYOOP_RET_CMD (68) and ALLYOOP_START_NOTIFY_CMD (69) are
        /// consecutive. They use the same ANIM, RET and NOTIFY suffixes that the PASS_BALL_ members
        /// use at 35, 37 and 38.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ALLYOOP_ANIM_CMD", Value=67)]
        ALLYOOP_ANIM_CMD = 67,
        /// <summary>
        /// ALLYOOP_RET_CMD is 68. As with every member here, the ProtoEnum Value and the C#
        /// constant match. Changing only one of them would leave the attribute and the constant
        /// naming different numbers.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ALLYOOP_RET_CMD", Value=68)]
        ALLYOOP_RET_CMD = 68,
        /// <summary>
        /// ALLYOOP_START_NOTIFY_CMD (69) closes the run of ALLYOOP_ codes, and 70 starts the
        /// COLLISION_ codes that follow.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ALLYOOP_START_NOTIFY_CMD", Value=69)]
        ALLYOOP_START_NOTIFY_CMD = 69,
        /// <summary>
        /// COLLISION_DROP_BALL_CMD (70) shares its prefix with COLLISION_STAND_USER_CMD at 24 and
        /// COLLISION_OCCUR_CMD at 250. Because these numbers are far apart, no single range check
        /// over the integer selects every COLLISION_ code.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_DROP_BALL_CMD", Value=70)]
        COLLISION_DROP_BALL_CMD = 70,
        /// <summary>
        /// COLLISION_DOWN_LOG_CMD is 71. It and FREE_SHOOT_LOG_CMD at 72 are the two members whose
        /// names end in LOG_CMD.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_DOWN_LOG_CMD", Value=71)]
        COLLISION_DOWN_LOG_CMD = 71,
        /// <summary>
        /// FREE_SHOOT_LOG_CMD takes 72, one below FAKE_TURN_AROUND_CMD.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"FREE_SHOOT_LOG_CMD", Value=72)]
        FREE_SHOOT_LOG_CMD = 72,
        /// <summary>
        /// FAKE_TURN_AROUND_CMD (73) is followed by BE_SCREENED_ANIM_CMD at 74 and then a jump to
        /// ADD_MAP_USER_CMD at 100. Values 75 through 99 are therefore unnamed in SceneUserParam.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"FAKE_TURN_AROUND_CMD", Value=73)]
        FAKE_TURN_AROUND_CMD = 73,
        /// <summary>
        /// 被掩护
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BE_SCREENED_ANIM_CMD", Value=74)]
        BE_SCREENED_ANIM_CMD = 74,
        /// <summary>
        /// 添加用户
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ADD_MAP_USER_CMD", Value=100)]
        ADD_MAP_USER_CMD = 100,
        /// <summary>
        ///  让用户从服务器那同步角色的坐标
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SYNC_ALL_ENTRY_POS_CMD", Value=101)]
        SYNC_ALL_ENTRY_POS_CMD = 101,
        /// <summary>
        /// 篮球动作 StartPos正操作，EndPos反操作
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"BALL_ACTION_CMD", Value=108)]
        BALL_ACTION_CMD = 108,
        /// <summary>
        /// 删除实体身影
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"DEL_ENTRY_CMD", Value=109)]
        DEL_ENTRY_CMD = 109,
        /// <summary>
        /// DISCONNECT_TIPS_CMD (110) sits in the contiguous run from 108 to 117. Before that run,
        /// 102 to 107 are unnamed, since SYNC_ALL_ENTRY_POS_CMD is 101 and BALL_ACTION_CMD is 108.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"DISCONNECT_TIPS_CMD", Value=110)]
        DISCONNECT_TIPS_CMD = 110,
        /// <summary>
        /// 赛前读条通知
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"LOADING_CMD", Value=111)]
        LOADING_CMD = 111,
        /// <summary>
        /// LOAD_DETAIL_CMD (112) directly follows LOADING_CMD (111). The summary on 111 does not
        /// extend to it.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"LOAD_DETAIL_CMD", Value=112)]
        LOAD_DETAIL_CMD = 112,
        /// <summary>
        /// 编辑球员评价
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EVALUATE_MESSAGE_CMD", Value=113)]
        EVALUATE_MESSAGE_CMD = 113,
        /// <summary>
        /// 请求同步进攻时间、24秒时间 以及 场景状态
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"REQ_SCORE_24S_LEFTTIME_SCENESTATE_CMD", Value=114)]
        REQ_SCORE_24S_LEFTTIME_SCENESTATE_CMD = 114,
        /// <summary>
        /// REFRESH_MATCH_DATA_CMD is 115. After NOTIFY_GAME_SCENE_CONFIG_CMD at 117 the numbering
        /// jumps to 200, and later codes skip 205, 206, 208, 212, 219 to 229 and 231 to 249 before
        /// ending at 251.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"REFRESH_MATCH_DATA_CMD", Value=115)]
        REFRESH_MATCH_DATA_CMD = 115,
        /// <summary>
        /// 进入场景通知
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PREPARE_CMD", Value=116)]
        PREPARE_CMD = 116,
        /// <summary>
        /// 通知 进入比赛前 主客队 从服务器获取的配置 如队徽等
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_GAME_SCENE_CONFIG_CMD", Value=117)]
        NOTIFY_GAME_SCENE_CONFIG_CMD = 117,
        /// <summary>
        /// 球权转移
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_BALL_POSSESSION_CMD", Value=200)]
        CHANGE_BALL_POSSESSION_CMD = 200,
        /// <summary>
        /// 24秒时间进攻重置
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"RESET_Second24_CMD", Value=201)]
        RESET_Second24_CMD = 201,
        /// <summary>
        /// 队伍比分信息
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TEAM_SCORE_INFO_CMD", Value=202)]
        TEAM_SCORE_INFO_CMD = 202,
        /// <summary>
        /// 强制改变玩家位置
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"FORCE_CHANGE_USER_POS", Value=203)]
        FORCE_CHANGE_USER_POS = 203,
        /// <summary>
        /// 切换比赛场景状态
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SWITCH_SCENE_STATE", Value=204)]
        SWITCH_SCENE_STATE = 204,
        /// <summary>
        /// 强制改变玩家位置到跳球状态
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"FORCE_CHANGE_TO_JUMPBALL_POS", Value=207)]
        FORCE_CHANGE_TO_JUMPBALL_POS = 207,
        /// <summary>
        /// 向服务器发出发起投降投票请求
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"LAUNCH_GIVE_UP_CMD", Value=209)]
        LAUNCH_GIVE_UP_CMD = 209,
        /// <summary>
        /// (to client)  请求是否同意投降
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"REQ_GIVE_UP_CMD", Value=210)]
        REQ_GIVE_UP_CMD = 210,
        /// <summary>
        /// (to server)  返回同意投降
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"RET_GIVE_UP_CMD", Value=211)]
        RET_GIVE_UP_CMD = 211,
        /// <summary>
        /// 交换跳球篮板
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EXCHANGE_TIP_OFF_REBOUND", Value=213)]
        EXCHANGE_TIP_OFF_REBOUND = 213,
        /// <summary>
        /// 激活进入回合时启动的效果
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ACTIVATE_EFFECT_CMD", Value=214)]
        ACTIVATE_EFFECT_CMD = 214,
        /// <summary>
        /// 纠正影片时间
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CORRECT_MOVIE_TIME_CMD", Value=215)]
        CORRECT_MOVIE_TIME_CMD = 215,
        /// <summary>
        /// (user to server)   通知 client 战队 rlUserPK（即 RoleShip0）向服务器发起投降投票
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"USER_LAUNCH_GIVE_UP_CMD", Value=216)]
        USER_LAUNCH_GIVE_UP_CMD = 216,
        /// <summary>
        /// (server to client)   通知 client 平台对投降投票的判定
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SYS_RET_GIVE_UP_CMD", Value=217)]
        SYS_RET_GIVE_UP_CMD = 217,
        /// <summary>
        /// 设置球队成员类型（在主队、或在客队） client 要求设置
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SET_TEAM_MEMBER_TYPE_CMD", Value=218)]
        SET_TEAM_MEMBER_TYPE_CMD = 218,
        /// <summary>
        /// 快捷短语
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SEND_QUICK_MESSAGE_CMD", Value=230)]
        SEND_QUICK_MESSAGE_CMD = 230,
        /// <summary>
        /// 处理碰撞发生时间与速度
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_OCCUR_CMD", Value=250)]
        COLLISION_OCCUR_CMD = 250,
        /// <summary>
        /// (系统请求)  请求纠正坐标
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"CORRECT_POS_INFO_CMD", Value=251)]
        CORRECT_POS_INFO_CMD = 251
    }
    
    /// <summary>
    /// 24秒时间类型
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Second24Type")]
    public enum Second24Type
    {
        
        /// <summary>
        /// SECOND24_NONE (0) is default(Second24Type) and has no transition in the summaries, while
        /// each of the other four members carries one. PAUSE and CONTINUE carry the same transition
        /// text, so only their values, 2 and 4, tell them apart.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SECOND24_NONE", Value=0)]
        SECOND24_NONE = 0,
        /// <summary>
        /// other -> attack
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SECOND24_START", Value=1)]
        SECOND24_START = 1,
        /// <summary>
        /// attack -> attact
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SECOND24_PAUSE", Value=2)]
        SECOND24_PAUSE = 2,
        /// <summary>
        /// attack -> other
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SECOND24_CLEAR", Value=3)]
        SECOND24_CLEAR = 3,
        /// <summary>
        /// attack -> attact
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SECOND24_CONTINUE", Value=4)]
        SECOND24_CONTINUE = 4
    }
    
    /// <summary>
    /// 角色属性类型
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SecondAttrType")]
    public enum SecondAttrType
    {
        
        /// <summary>
        /// SAT_MOVE_SPEED is 0, so it is also default(SecondAttrType). An unset field of this type
        /// reads as move speed, not as an empty case.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SAT_MOVE_SPEED", Value=0)]
        SAT_MOVE_SPEED = 0,
        /// <summary>
        /// SAT_MAX is 1, the count of members before it. A bound taken from SAT_MAX covers a single
        /// index, 0 for SAT_MOVE_SPEED.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SAT_MAX", Value=1)]
        SAT_MAX = 1
    }
    
    /// <summary>
    /// 连接值和用户相观的参数
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SessionUserParam")]
    public enum SessionUserParam
    {
        /// <summary>
        /// 进入大厅
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ENTER_LOBBY_CMD", Value=1)]
        ENTER_LOBBY_CMD = 1,
        /// <summary>
        /// SESSION_ECHO_TIME_CMD is 10, leaving 2 to 9 unnamed. SessionUserParam reuses integers
        /// that SceneUserParam also uses: 19 is GET_USER_INFO_CAREER_CMD here and
        /// ROTATE_INFO_USER_CMD there, and 22 is GET_RANK_MVP_CMD here and
        /// MOVE_POS_INFO_SELF_USER_CMD there. A bare number identifies a command only once it is
        /// known which of the two enums it belongs to.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SESSION_ECHO_TIME_CMD", Value=10)]
        SESSION_ECHO_TIME_CMD = 10,
        /// <summary>
        /// GM 命令
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GM_COMMAND_CMD", Value=11)]
        GM_COMMAND_CMD = 11,
        /// <summary>
        /// Session 向 Client 同步用户属性 战绩 段位等
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SYNC_USER_ATTR_CMD", Value=16)]
        SYNC_USER_ATTR_CMD = 16,
        /// <summary>
        /// 加点维度
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ADD_ATTR_POINT_CMD", Value=17)]
        ADD_ATTR_POINT_CMD = 17,
        /// <summary>
        /// 重置玩家加点
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"RESET_ATTR_POINT_CMD", Value=18)]
        RESET_ATTR_POINT_CMD = 18,
        /// <summary>
        /// 获取用户生涯信息
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GET_USER_INFO_CAREER_CMD", Value=19)]
        GET_USER_INFO_CAREER_CMD = 19,
        /// <summary>
        /// 获取用户素质信息
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GET_USER_INFO_ATTR_CMD", Value=20)]
        GET_USER_INFO_ATTR_CMD = 20,
        /// <summary>
        /// 获取用户排行榜段位信息
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GET_RANK_DAN_CMD", Value=21)]
        GET_RANK_DAN_CMD = 21,
        /// <summary>
        /// 获取用户MVP信息
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GET_RANK_MVP_CMD", Value=22)]
        GET_RANK_MVP_CMD = 22,
        /// <summary>
        /// 获取用户成就（生涯）信息
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GET_RANK_ACHIEVEMENT_CMD", Value=23)]
        GET_RANK_ACHIEVEMENT_CMD = 23,
        /// <summary>
        /// 请求 OB 列表
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"REQUEST_OB_LIST_CMD", Value=24)]
        REQUEST_OB_LIST_CMD = 24,
        /// <summary>
        /// 返回 OB 列表
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"RET_OB_LIST_CMD", Value=25)]
        RET_OB_LIST_CMD = 25,
        /// <summary>
        /// 请求进入 OB 房间
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"REQ_ENTER_OB_ROOM_CMD", Value=26)]
        REQ_ENTER_OB_ROOM_CMD = 26,
        /// <summary>
        /// 返回进入 OB 房间指令
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"RET_ENTER_OB_ROOM_CMD", Value=27)]
        RET_ENTER_OB_ROOM_CMD = 27,
        /// <summary>
        /// 请求离开 OB 房间
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"REQ_LEAVE_OB_ROOM_CMD", Value=28)]
        REQ_LEAVE_OB_ROOM_CMD = 28,
        /// <summary>
        /// 获取用户排行榜MK段位信息
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GET_RANK_MKDAN_CMD", Value=29)]
        GET_RANK_MKDAN_CMD = 29,
        /// <summary>
        /// 获取其他人用户简略数据（用于观战）
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GET_OTHER_USER_INFO_CMD", Value=30)]
        GET_OTHER_USER_INFO_CMD = 30,
        /// <summary>
        /// 同步其他人信息（用于观战）
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SYNC_OTHER_USER_INFO_CMD", Value=31)]
        SYNC_OTHER_USER_INFO_CMD = 31,
        /// <summary>
        /// 聊天相关 发送聊天
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SEND_CHAT_CMD", Value=50)]
        SEND_CHAT_CMD = 50,
        /// <summary>
        /// 推送聊天
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_CHAT_MESSAGE_CMD", Value=51)]
        NOTIFY_CHAT_MESSAGE_CMD = 51,
        /// <summary>
        /// 推送聊天房间名字
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_CHATROOM_NAME_CMD", Value=52)]
        NOTIFY_CHATROOM_NAME_CMD = 52,
        /// <summary>
        /// GM命令相关
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SCRIPT_DO_STRING", Value=101)]
        SCRIPT_DO_STRING = 101,
        /// <summary>
        /// 断线重连相关
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"READY_FOR_RECONNECT_CMD", Value=102)]
        READY_FOR_RECONNECT_CMD = 102
    }
    
    /// <summary>
    /// 投篮结果类型
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ShootResultEffect")]
    public enum ShootResultEffect
    {
        /// <summary>
        /// 投篮结果效果
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_RESULT_NONE", Value=0)]
        SHOOT_RESULT_NONE = 0,
        /// <summary>
        ///  篮筐下失败
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_RESULT_GOALUNDER", Value=1)]
        SHOOT_RESULT_GOALUNDER = 1,
        /// <summary>
        ///  3分线内失败
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_RESULT_MIDDLE", Value=2)]
        SHOOT_RESULT_MIDDLE = 2,
        /// <summary>
        ///  篮筐下上篮
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_RESULT_LAYUP", Value=3)]
        SHOOT_RESULT_LAYUP = 3,
        /// <summary>
        ///  篮筐下灌篮
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_RESULT_DUNK", Value=4)]
        SHOOT_RESULT_DUNK = 4,
        /// <summary>
        ///  补篮
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_RESULT_TIPIN", Value=5)]
        SHOOT_RESULT_TIPIN = 5,
        /// <summary>
        ///  3分命中
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_RESULT_3POINT", Value=6)]
        SHOOT_RESULT_3POINT = 6
    }
    
    /// <summary>
    /// 投篮方式集
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ShootSet")]
    public enum ShootSet
    {
        
        /// <summary>
        /// SHOOT_NONE is 0 and therefore default(ShootSet). ShootSet and ShootResultEffect both
        /// start at 0 and overlap in 1 to 6 with unrelated names: 1 is SHOOT_JUMPSHOOT here and
        /// SHOOT_RESULT_GOALUNDER there. For that reason a value must not be cast from one enum to
        /// the other.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_NONE", Value=0)]
        SHOOT_NONE = 0,
        /// <summary>
        /// SHOOT_JUMPSHOOT (1) through SHOOT_DRIVEIN_LAYUP (5) carry no summary. Values 0 to 17 are
        /// contiguous in ShootSet.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_JUMPSHOOT", Value=1)]
        SHOOT_JUMPSHOOT = 1,
        /// <summary>
        /// SHOOT_POST_DUNK (2) and SHOOT_POST_LAYUP (3) are adjacent, as are SHOOT_DRIVEIN_DUNK (4)
        /// and SHOOT_DRIVEIN_LAYUP (5). In each pair the DUNK member has the lower value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_POST_DUNK", Value=2)]
        SHOOT_POST_DUNK = 2,
        /// <summary>
        /// The members whose names contain DUNK are 2, 4, 14 and 23, so dunk styles cannot be
        /// picked out by one numeric range.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_POST_LAYUP", Value=3)]
        SHOOT_POST_LAYUP = 3,
        /// <summary>
        /// Likewise, the members whose names contain LAYUP sit at 3, 5, 20 and 24, spread across
        /// the enum.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_DRIVEIN_DUNK", Value=4)]
        SHOOT_DRIVEIN_DUNK = 4,
        /// <summary>
        /// SHOOT_DRIVEIN_LAYUP is 5. It is followed by SHOOT_FADEAWAY at 6, the first ShootSet
        /// member with a summary.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_DRIVEIN_LAYUP", Value=5)]
        SHOOT_DRIVEIN_LAYUP = 5,
        /// <summary>
        /// 后退投篮
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_FADEAWAY", Value=6)]
        SHOOT_FADEAWAY = 6,
        /// <summary>
        /// 勾手
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_HOOK", Value=7)]
        SHOOT_HOOK = 7,
        /// <summary>
        /// 篮后钩射
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_HALF", Value=8)]
        SHOOT_HALF = 8,
        /// <summary>
        /// 篮筐下抬手
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_GOALUNDER", Value=9)]
        SHOOT_GOALUNDER = 9,
        /// <summary>
        /// 低位投篮
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_POSTUNDER", Value=10)]
        SHOOT_POSTUNDER = 10,
        /// <summary>
        /// 背打转身
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_POSTSIDE", Value=11)]
        SHOOT_POSTSIDE = 11,
        /// <summary>
        /// 篮侧投篮
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_CLOSEUP", Value=12)]
        SHOOT_CLOSEUP = 12,
        /// <summary>
        /// 受阻投篮
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_OBSTRUCT", Value=13)]
        SHOOT_OBSTRUCT = 13,
        /// <summary>
        /// 矮个灌篮
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_POSUNDER_DUNK", Value=14)]
        SHOOT_POSUNDER_DUNK = 14,
        /// <summary>
        /// SHOOT_TIPIN (15) has no summary. After SHOOT_DOUBLE_PUMP at 17 the values skip 18 and
        /// 19, then resume at 20 with SHOOT_DS_LAYUP and run to 25.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_TIPIN", Value=15)]
        SHOOT_TIPIN = 15,
        /// <summary>
        /// 转身跳投 反跳
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_TURN_AROUND", Value=16)]
        SHOOT_TURN_AROUND = 16,
        /// <summary>
        /// 两步虚晃
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_DOUBLE_PUMP", Value=17)]
        SHOOT_DOUBLE_PUMP = 17,
        /// <summary>
        /// 单手上篮
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_DS_LAYUP", Value=20)]
        SHOOT_DS_LAYUP = 20,
        /// <summary>
        /// 单手投篮
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_DS_JUMPSHOT", Value=21)]
        SHOOT_DS_JUMPSHOT = 21,
        /// <summary>
        /// 单手三分
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_DS_3POINT", Value=22)]
        SHOOT_DS_3POINT = 22,
        /// <summary>
        /// 空接灌篮
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_ALLYOOP_DUNK", Value=23)]
        SHOOT_ALLYOOP_DUNK = 23,
        /// <summary>
        /// 空接上篮
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_ALLYOOP_LAYUP", Value=24)]
        SHOOT_ALLYOOP_LAYUP = 24,
        /// <summary>
        /// 空接三分
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SHOOT_ALLYOOP_3POINT", Value=25)]
        SHOOT_ALLYOOP_3POINT = 25
    }
    
    /// <summary>
    /// 技能效果类型
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SkillEffectType")]
    public enum SkillEffectType
    {
        
        /// <summary>
        /// Skill_BEGIN is 200 and every member here is 200 or above, so default(SkillEffectType),
        /// which is 0, names no member. The effects run contiguously from 201 to 220, so value -
        /// 201 gives 0 for Skill_Add_Disturb_Rate through 19 for Skill_Reduce_Backdown_Steal_Rete,
        /// twenty effects in all.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_BEGIN", Value=200)]
        Skill_BEGIN = 200,
        /// <summary>
        /// 增加[攻击]干扰率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_Disturb_Rate", Value=201)]
        Skill_Add_Disturb_Rate = 201,
        /// <summary>
        /// 提升[防守]移动速度 提升卡位速度
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Speedup_Boxout_Move_Rate", Value=202)]
        Skill_Speedup_Boxout_Move_Rate = 202,
        /// <summary>
        /// 增加[攻击]丢球率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_Drop_Ball_Rate", Value=203)]
        Skill_Add_Drop_Ball_Rate = 203,
        /// <summary>
        /// 增加被拨投上跳率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_TipOut_Top_Rate", Value=204)]
        Skill_Add_TipOut_Top_Rate = 204,
        /// <summary>
        /// 增加补篮比分概率•提升近筐命中率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_TipIn_Rate", Value=205)]
        Skill_Add_TipIn_Rate = 205,
        /// <summary>
        /// 增加[防守]前掩护断球率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_Screen_Rate", Value=206)]
        Skill_Add_Screen_Rate = 206,
        /// <summary>
        /// 增加倒地时间
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_FallDown_Rate", Value=207)]
        Skill_Add_FallDown_Rate = 207,
        /// <summary>
        /// 增加[防守]盖帽率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_Regist_Block_Rate", Value=208)]
        Skill_Add_Regist_Block_Rate = 208,
        /// <summary>
        /// 增加突破后三分投篮动作触发机率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_After_DriveIn_Free_Shoot_Rate", Value=209)]
        Skill_Add_After_DriveIn_Free_Shoot_Rate = 209,
        /// <summary>
        /// 增加两分未起跳后撤步投篮触发率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_Shoot_Mid_Fadeway_Rate", Value=210)]
        Skill_Add_Shoot_Mid_Fadeway_Rate = 210,
        /// <summary>
        /// 加快技能/投篮动作表现
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Speedup_Action_Play_Rate", Value=211)]
        Skill_Speedup_Action_Play_Rate = 211,
        /// <summary>
        /// 增加远射后撤步投篮机率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_Shoot_3P_Fadeway_Rate", Value=212)]
        Skill_Add_Shoot_3P_Fadeway_Rate = 212,
        /// <summary>
        /// 增加被盖帽抛球机率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_Nicepass_Rate", Value=213)]
        Skill_Add_Nicepass_Rate = 213,
        /// <summary>
        /// 增加[进攻]被掩护时下顺机率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_Tigger_Rate", Value=214)]
        Skill_Add_Tigger_Rate = 214,
        /// <summary>
        /// 增加防守篮板或补篮时扣篮率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_Tigger_Rebound_TipIn_Dunk_Rate", Value=215)]
        Skill_Add_Tigger_Rebound_TipIn_Dunk_Rate = 215,
        /// <summary>
        /// 进攻的抢断成功率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_Steal_Rate", Value=216)]
        Skill_Add_Steal_Rate = 216,
        /// <summary>
        ///  降低自身被盖帽概率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Reduce_BeRegist_Rate", Value=217)]
        Skill_Reduce_BeRegist_Rate = 217,
        /// <summary>
        /// 提高自身接到空接时候触发接飞的概率和高度
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_BeAlleyoop_Regist_Block_Rate", Value=218)]
        Skill_Add_BeAlleyoop_Regist_Block_Rate = 218,
        /// <summary>
        /// 提高补篮后扣概率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Add_TipIn_Dunk_Rate", Value=219)]
        Skill_Add_TipIn_Dunk_Rate = 219,
        /// <summary>
        /// 降低前掩护成功率
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Skill_Reduce_Backdown_Steal_Rete", Value=220)]
        Skill_Reduce_Backdown_Steal_Rete = 220
    }
    
    /// <summary>
    /// 系统信息类型
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SystemMessageType")]
    public enum SystemMessageType
    {
        
        /// <summary>
        /// SYS_MSG_BUTTON is 1. SystemMessageType has no zero member, so default(SystemMessageType)
        /// is an unnamed value and a never-assigned field of this type matches none of the five
        /// cases.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SYS_MSG_BUTTON", Value=1)]
        SYS_MSG_BUTTON = 1,
        /// <summary>
        /// SYS_MSG_TOP is 2. Values 1 through 5 are contiguous, so for this enum a check of 1 &lt;=
        /// value &lt;= 5 gives the same answer as Enum.IsDefined.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SYS_MSG_TOP", Value=2)]
        SYS_MSG_TOP = 2,
        /// <summary>
        /// SYS_MSG_BOX is 3. None of the five members carries a summary, so their meaning rests on
        /// the names and numbers alone.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SYS_MSG_BOX", Value=3)]
        SYS_MSG_BOX = 3,
        /// <summary>
        /// SYS_MSG_ERROR is 4, but the members are sequential codes, not bits. 1 combined with 2
        /// gives 3, which is SYS_MSG_BOX rather than BUTTON plus TOP, and the enum has no [Flags]
        /// attribute.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SYS_MSG_ERROR", Value=4)]
        SYS_MSG_ERROR = 4,
        /// <summary>
        /// SYS_MSG_LOG (5) is the highest value. A kind added after it can take 6 without
        /// disturbing the existing numbers.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"SYS_MSG_LOG", Value=5)]
        SYS_MSG_LOG = 5
    }
    
    /// <summary>
    ///  任务组
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TaskGroup")]
    public enum TaskGroup
    {
        
        /// <summary>
        /// TaskGroup also starts at 1 with no zero member, so default(TaskGroup) names no group.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GROUP_ATTR", Value=1)]
        GROUP_ATTR = 1,
        /// <summary>
        /// GROUP_USER_TASK_REWARD shares the word REWARD with TaskRewardFlag, but the two are
        /// separate types. 2 here is GROUP_USER_TASK_REWARD while 2 there is
        /// TASK_REWARD_FLAG_HAVE_GOTTEN, so one must not be read as the other.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GROUP_USER_TASK_REWARD", Value=2)]
        GROUP_USER_TASK_REWARD = 2,
        /// <summary>
        /// GROUP_USER_TASK_SCHEDULE is 3, the highest TaskGroup value; the group values run 1 to 3
        /// without gaps.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GROUP_USER_TASK_SCHEDULE", Value=3)]
        GROUP_USER_TASK_SCHEDULE = 3
    }
    
    /// <summary>
    /// 用户新手任务完成标志
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TaskRewardFlag")]
    public enum TaskRewardFlag
    {
        
        /// <summary>
        /// TASK_REWARD_FLAG_NOT_FINISH is 0, so it is default(TaskRewardFlag). A flag that was
        /// never assigned reads as not finished.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TASK_REWARD_FLAG_NOT_FINISH", Value=0)]
        TASK_REWARD_FLAG_NOT_FINISH = 0,
        /// <summary>
        /// Values rise in the order NOT_FINISH 0, COULD_GET 1, HAVE_GOTTEN 2. A comparison such as
        /// flag &gt;= TASK_REWARD_FLAG_COULD_GET therefore selects the last two members.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TASK_REWARD_FLAG_COULD_GET", Value=1)]
        TASK_REWARD_FLAG_COULD_GET = 1,
        /// <summary>
        /// TASK_REWARD_FLAG_HAVE_GOTTEN is 2, the highest value. Despite the word Flag in the
        /// enum's name, the type has no [Flags] attribute, and its three values are sequential
        /// integers rather than bit masks to combine.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"TASK_REWARD_FLAG_HAVE_GOTTEN", Value=2)]
        TASK_REWARD_FLAG_HAVE_GOTTEN = 2
    }
    
}
