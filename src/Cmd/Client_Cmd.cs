/*
 * Declares the numeric codes carried in protocol messages as protobuf-net enum contracts: chat
 * channels and room kinds, top-level command groups, the sub-commands of the user-data group, rank
 * tiers, costume kinds and sale terms, and result codes for character creation, team creation,
 * character deletion and disconnect tips. Each member has a ProtoEnum attribute whose Name repeats
 * the member name and whose Value equals the member's C# value, so the number in memory is the
 * number on the wire. The types hold no methods or state. Protobuf writes an enum field as its
 * varint number, not its name, so only the values matter once the data is encoded.
 */
namespace Cmd
{
    /// <summary>
    /// Channel numbers run 1 to 8 without gaps but have no zero member, so a ChatChannel field left
    /// at its C# default holds 0, which matches none of the eight channels.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="ChatChannel")]
    public enum ChatChannel
    {

        [ProtoBuf.ProtoEnum(Name="CHANNEL_PRIVATE", Value=1)]
        CHANNEL_PRIVATE = 1,
        [ProtoBuf.ProtoEnum(Name="CHANNEL_SYSTEM", Value=2)]
        CHANNEL_SYSTEM = 2,
        [ProtoBuf.ProtoEnum(Name="CHANNEL_WORLD", Value=3)]
        CHANNEL_WORLD = 3,
        [ProtoBuf.ProtoEnum(Name="CHANNEL_CLUB", Value=4)]
        CHANNEL_CLUB = 4,
        [ProtoBuf.ProtoEnum(Name="CHANNEL_TRUMPET", Value=5)]
        CHANNEL_TRUMPET = 5,
        [ProtoBuf.ProtoEnum(Name="CHANNEL_SCENE", Value=6)]
        CHANNEL_SCENE = 6,
        [ProtoBuf.ProtoEnum(Name="CHANNEL_TEAM", Value=7)]
        CHANNEL_TEAM = 7,
        [ProtoBuf.ProtoEnum(Name="CHANNEL_CHATROOM", Value=8)]
        CHANNEL_CHATROOM = 8
    }

  
    /// <summary>
    /// Room kinds run 0 to 4 with CHAT_ROOM_NONE at 0, so an unset field of this type reads as
    /// CHAT_ROOM_NONE rather than as an unnamed number.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="ChatRoomType")]
    public enum ChatRoomType
    {
        [ProtoBuf.ProtoEnum(Name="CHAT_ROOM_NONE", Value=0)]
        CHAT_ROOM_NONE = 0,
        [ProtoBuf.ProtoEnum(Name="CHAT_ROOM_NEW", Value=1)]
        CHAT_ROOM_NEW = 1,
        [ProtoBuf.ProtoEnum(Name="CHAT_ROOM_PROGRESS", Value=2)]
        CHAT_ROOM_PROGRESS = 2,
        [ProtoBuf.ProtoEnum(Name="CHAT_ROOM_STRONGER", Value=3)]
        CHAT_ROOM_STRONGER = 3,
        [ProtoBuf.ProtoEnum(Name="CHAT_ROOM_TOP", Value=4)]
        CHAT_ROOM_TOP = 4
    }

  
    /// <summary>
    /// Command groups use two bands: 1 to 6 plus 10 and 11 at the bottom, and 245 to 255 at the
    /// top, so 7 to 9 and 12 to 244 are unassigned. There is no zero member, so an unset field
    /// holds an unnamed 0.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="Command")]
    public enum Command
    {

        [ProtoBuf.ProtoEnum(Name="LOGIN_PROTOCMD", Value=1)]
        LOGIN_PROTOCMD = 1,
        [ProtoBuf.ProtoEnum(Name="SCENE_USER_PROTOCMD", Value=2)]
        SCENE_USER_PROTOCMD = 2,
        [ProtoBuf.ProtoEnum(Name="DATA_USER_PROTOCMD", Value=3)]
        DATA_USER_PROTOCMD = 3,
        [ProtoBuf.ProtoEnum(Name="SESSION_USER_PROTOCMD", Value=4)]
        SESSION_USER_PROTOCMD = 4,
        [ProtoBuf.ProtoEnum(Name="TEAM_USER_PROTOCMD", Value=5)]
        TEAM_USER_PROTOCMD = 5,
        [ProtoBuf.ProtoEnum(Name="TRAIN_USER_PROTOCMD", Value=6)]
        TRAIN_USER_PROTOCMD = 6,
        [ProtoBuf.ProtoEnum(Name="SESSION_MAIL_PROTOCMD", Value=10)]
        SESSION_MAIL_PROTOCMD = 10,
        [ProtoBuf.ProtoEnum(Name="FRIEND_USER_PROTOCMD", Value=11)]
        FRIEND_USER_PROTOCMD = 11,
        /// <summary>
        /// On the wire an enum is a varint, so the top band costs an extra byte: 245 takes two
        /// bytes, while any value from 1 to 127 takes one.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name="MATCH_PROTOCMD", Value=245)]
        MATCH_PROTOCMD = 245,
        [ProtoBuf.ProtoEnum(Name="LOG_PROTOCMD", Value=246)]
        LOG_PROTOCMD = 246,
        [ProtoBuf.ProtoEnum(Name="GAME_PROTOCMD", Value=247)]
        GAME_PROTOCMD = 247,
        [ProtoBuf.ProtoEnum(Name="SCENE_SESSION_PROTOCMD", Value=248)]
        SCENE_SESSION_PROTOCMD = 248,
        [ProtoBuf.ProtoEnum(Name="RECORD_PROTOCMD", Value=249)]
        RECORD_PROTOCMD = 249,
        [ProtoBuf.ProtoEnum(Name="GATEWAY_PROTOCMD", Value=250)]
        GATEWAY_PROTOCMD = 250,
        [ProtoBuf.ProtoEnum(Name="KUAQU_PROTOCMD", Value=251)]
        KUAQU_PROTOCMD = 251,
        [ProtoBuf.ProtoEnum(Name="SESSION_PROTOCMD", Value=252)]
        SESSION_PROTOCMD = 252,
        [ProtoBuf.ProtoEnum(Name="REG_PROTOCMD", Value=253)]
        REG_PROTOCMD = 253,
        [ProtoBuf.ProtoEnum(Name="SUPER_PROTOCMD", Value=254)]
        SUPER_PROTOCMD = 254,
        /// <summary>
        /// 255 is the highest value here and the top of the unsigned byte range that every member
        /// stays within; a new member above it would be the first that one byte cannot hold.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name="SYSTEM_PROTOCMD", Value=255)]
        SYSTEM_PROTOCMD = 255
    }

  
    /// <summary>
    /// Tiers run 1 to 6 after COMMIT_TYPE_NONE at 0, and COMMIT_TYPE_MAX then jumps to 8, so 7
    /// names nothing. A loop from 1 while below MAX visits 1 through 7, and 7 is not a named tier.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="CommitType")]
    public enum CommitType
    {
        [ProtoBuf.ProtoEnum(Name="COMMIT_TYPE_NONE", Value=0)]
        COMMIT_TYPE_NONE = 0,
        [ProtoBuf.ProtoEnum(Name="COMMIT_TYPE_QINGTONG", Value=1)]
        COMMIT_TYPE_QINGTONG = 1,
        [ProtoBuf.ProtoEnum(Name="COMMIT_TYPE_BAIYIN", Value=2)]
        COMMIT_TYPE_BAIYIN = 2,
        [ProtoBuf.ProtoEnum(Name="COMMIT_TYPE_HUANGJIN", Value=3)]
        COMMIT_TYPE_HUANGJIN = 3,
        [ProtoBuf.ProtoEnum(Name="COMMIT_TYPE_BOJIN", Value=4)]
        COMMIT_TYPE_BOJIN = 4,
        [ProtoBuf.ProtoEnum(Name="COMMIT_TYPE_ZUANSHI", Value=5)]
        COMMIT_TYPE_ZUANSHI = 5,
        [ProtoBuf.ProtoEnum(Name="COMMIT_TYPE_WANGZHE", Value=6)]
        COMMIT_TYPE_WANGZHE = 6,
        [ProtoBuf.ProtoEnum(Name="COMMIT_TYPE_MAX", Value=8)]
        COMMIT_TYPE_MAX = 8
    }

  
    /// <summary>
    /// The number in each name is not its value: COSTUME_SALE_TYPE_7 encodes as 1 and
    /// COSTUME_SALE_TYPE_30 as 2, so the term in a name cannot be read off the number. As in
    /// ChatChannel, there is no zero member.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="Costume_Sale_Type")]
    public enum Costume_Sale_Type
    {
        [ProtoBuf.ProtoEnum(Name="COSTUME_SALE_TYPE_7", Value=1)]
        COSTUME_SALE_TYPE_7 = 1,
        [ProtoBuf.ProtoEnum(Name="COSTUME_SALE_TYPE_30", Value=2)]
        COSTUME_SALE_TYPE_30 = 2,
        /// <summary>
        /// The lowercase suffix appears in both the C# name and the attribute Name. Protobuf writes
        /// only the number 3, so the casing shows up in schema text but not in encoded data.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name="COSTUME_SALE_TYPE_forever", Value=3)]
        COSTUME_SALE_TYPE_forever = 3
    }

  
    /// <summary>
    /// Costume kinds sit at 1001 to 1005 with COUSTUME_TYPE_NONE at 0. The combined kinds have
    /// values of their own and are not bit flags.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="CoustumeType")]
    public enum CoustumeType
    {
        [ProtoBuf.ProtoEnum(Name="COUSTUME_TYPE_NONE", Value=0)]
        COUSTUME_TYPE_NONE = 0,
        /// <summary>
        /// The hex literals equal the attribute Values: 0x3e9 is 1001, and the run continues up to
        /// 0x3ed, which is 1005.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name="COUSTUME_TYPE_COAT", Value=1001)]
        COUSTUME_TYPE_COAT = 0x3e9,
        [ProtoBuf.ProtoEnum(Name="COUSTUME_TYPE_PANTS", Value=1002)]
        COUSTUME_TYPE_PANTS = 0x3ea,
        [ProtoBuf.ProtoEnum(Name="COUSTUME_TYPE_SHOE", Value=1003)]
        COUSTUME_TYPE_SHOE = 0x3eb,
        /// <summary>
        /// COAT_PANTS is its own value, 1004, not COAT | PANTS. 1001 | 1002 gives 1003, which is
        /// COUSTUME_TYPE_SHOE, so combining members with bitwise operators produces the wrong kind.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name="COUSTUME_TYPE_COAT_PANTS", Value=1004)]
        COUSTUME_TYPE_COAT_PANTS = 0x3ec,
        [ProtoBuf.ProtoEnum(Name="COUSTUME_TYPE_COAT_PANTS_SHOE", Value=1005)]
        COUSTUME_TYPE_COAT_PANTS_SHOE = 0x3ed
    }

  
    /// <summary>
    /// Zero is success, and the failures fill the consecutive run 88 to 95, leaving 1 to 87
    /// unassigned. An unset field of this type holds 0, which already means CREATE_CHAR_SUCCEED.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="CreateCharFailRet")]
    public enum CreateCharFailRet
    {
        [ProtoBuf.ProtoEnum(Name="CREATE_CHAR_SUCCEED", Value=0)]
        CREATE_CHAR_SUCCEED = 0,
        [ProtoBuf.ProtoEnum(Name="CREATE_CHAR_FULL", Value=88)]
        CREATE_CHAR_FULL = 0x58,
        [ProtoBuf.ProtoEnum(Name="CREATE_CHAR_NAME_EXIST", Value=89)]
        CREATE_CHAR_NAME_EXIST = 0x59,
        /// <summary>
        /// This member is written in decimal while its neighbours use hex. 90 is 0x5a, so the run
        /// from 0x58 to 0x5f has no gap.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name="CREATE_CHAR_SEX_ERROR", Value=90)]
        CREATE_CHAR_SEX_ERROR = 90,
        [ProtoBuf.ProtoEnum(Name="CREATE_CHAR_PROFESSION_ERROR", Value=91)]
        CREATE_CHAR_PROFESSION_ERROR = 0x5b,
        [ProtoBuf.ProtoEnum(Name="CREATE_CHAR_ROLEID_ERROR", Value=92)]
        CREATE_CHAR_ROLEID_ERROR = 0x5c,
        [ProtoBuf.ProtoEnum(Name="CREATE_CHAR_SKIN_TONE_ERROR", Value=93)]
        CREATE_CHAR_SKIN_TONE_ERROR = 0x5d,
        [ProtoBuf.ProtoEnum(Name="CREATE_CHAR_FACEID_ERROR", Value=94)]
        CREATE_CHAR_FACEID_ERROR = 0x5e,
        [ProtoBuf.ProtoEnum(Name="CREATE_CHAR_OTHER", Value=95)]
        CREATE_CHAR_OTHER = 0x5f
    }

  
    /// <summary>
    /// Success is 0, the listed failures fill 1 to 9 without a gap, and CREATE_TEAM_FAIL_OTHER sits
    /// apart at 20, leaving 10 to 19 free. A range check that stops at 9 misses
    /// CREATE_TEAM_FAIL_OTHER, and an unset field reads as success.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="CreateTeamRet")]
    public enum CreateTeamRet
    {
        [ProtoBuf.ProtoEnum(Name="CREATE_TEAM_SUCCEED", Value=0)]
        CREATE_TEAM_SUCCEED = 0,
        [ProtoBuf.ProtoEnum(Name="CREATE_TEAM_FAIL_REPEATED", Value=1)]
        CREATE_TEAM_FAIL_REPEATED = 1,
        [ProtoBuf.ProtoEnum(Name="CREATE_TEAM_FAIL_MATCHING", Value=2)]
        CREATE_TEAM_FAIL_MATCHING = 2,
        [ProtoBuf.ProtoEnum(Name="CREATE_TEAM_FAIL_ROOMTYPE", Value=3)]
        CREATE_TEAM_FAIL_ROOMTYPE = 3,
        [ProtoBuf.ProtoEnum(Name="CREATE_TEAM_FAIL_CREATE_SCENE", Value=4)]
        CREATE_TEAM_FAIL_CREATE_SCENE = 4,
        [ProtoBuf.ProtoEnum(Name="CREATE_TEAM_FAIL_FULL", Value=5)]
        CREATE_TEAM_FAIL_FULL = 5,
        [ProtoBuf.ProtoEnum(Name="CREATE_TEAM_FAIL_ING", Value=6)]
        CREATE_TEAM_FAIL_ING = 6,
        [ProtoBuf.ProtoEnum(Name="CREATE_TEAM_FAIL_GAMETYPE", Value=7)]
        CREATE_TEAM_FAIL_GAMETYPE = 7,
        [ProtoBuf.ProtoEnum(Name="CREATE_TEAM_FAIL_NO_PROCESS", Value=8)]
        CREATE_TEAM_FAIL_NO_PROCESS = 8,
        [ProtoBuf.ProtoEnum(Name="CREATE_TEAM_FAIL_ENTER_FAIL", Value=9)]
        CREATE_TEAM_FAIL_ENTER_FAIL = 9,
        [ProtoBuf.ProtoEnum(Name="CREATE_TEAM_FAIL_OTHER", Value=20)]
        CREATE_TEAM_FAIL_OTHER = 20
    }

  
    /// <summary>
    /// Tier values step by 100 from 0 to 600. For each suffix this enum shares with CommitType, the
    /// value here is 100 times the value there; for example, BOJIN is 4 there and 400 here. The
    /// numbers between neighbouring tiers are unnamed.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="DanGroupConf")]
    public enum DanGroupConf
    {
        [ProtoBuf.ProtoEnum(Name="DAN_GROUP_CONF_NONE", Value=0)]
        DAN_GROUP_CONF_NONE = 0,
        [ProtoBuf.ProtoEnum(Name="DAN_GROUP_CONF_QINGTONG", Value=100)]
        DAN_GROUP_CONF_QINGTONG = 100,
        [ProtoBuf.ProtoEnum(Name="DAN_GROUP_CONF_BAIYIN", Value=200)]
        DAN_GROUP_CONF_BAIYIN = 200,
        [ProtoBuf.ProtoEnum(Name="DAN_GROUP_CONF_HUANGJIN", Value=300)]
        DAN_GROUP_CONF_HUANGJIN = 300,
        [ProtoBuf.ProtoEnum(Name="DAN_GROUP_CONF_BOJIN", Value=400)]
        DAN_GROUP_CONF_BOJIN = 400,
        [ProtoBuf.ProtoEnum(Name="DAN_GROUP_CONF_ZUANSHI", Value=500)]
        DAN_GROUP_CONF_ZUANSHI = 500,
        [ProtoBuf.ProtoEnum(Name="DAN_GROUP_CONF_WANGZHE", Value=600)]
        DAN_GROUP_CONF_WANGZHE = 600
    }

  
    /// <summary>
    /// Sub-commands are grouped in bands: money, gold, ticket, experience and appearance updates
    /// from 1 to 14, star and brave-score updates at 20 to 23, and objects at 30 to 35. Further
    /// bands continue up to 237. Because the bands leave gaps, a number inside the overall range is
    /// not always a member.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="DataUserParam")]
    public enum DataUserParam
    {
        [ProtoBuf.ProtoEnum(Name="MAIN_USER_DATA_CMD", Value=1)]
        MAIN_USER_DATA_CMD = 1,
        [ProtoBuf.ProtoEnum(Name="SYSTEM_NOTICE_DATAUSERCMD", Value=2)]
        SYSTEM_NOTICE_DATAUSERCMD = 2,
        [ProtoBuf.ProtoEnum(Name="ADD_MONEY_USERCMD", Value=3)]
        ADD_MONEY_USERCMD = 3,
        [ProtoBuf.ProtoEnum(Name="REDUCE_MONEY_USERCMD", Value=4)]
        REDUCE_MONEY_USERCMD = 4,
        [ProtoBuf.ProtoEnum(Name="ADD_GOLD_USERCMD", Value=5)]
        ADD_GOLD_USERCMD = 5,
        [ProtoBuf.ProtoEnum(Name="REDUCE_GOLD_USERCMD", Value=6)]
        REDUCE_GOLD_USERCMD = 6,
        [ProtoBuf.ProtoEnum(Name="ADD_TICKET_USERCMD", Value=7)]
        ADD_TICKET_USERCMD = 7,
        [ProtoBuf.ProtoEnum(Name="REDUCE_TICKET_USERCMD", Value=8)]
        REDUCE_TICKET_USERCMD = 8,
        [ProtoBuf.ProtoEnum(Name="ADD_EXP_USERCMD", Value=9)]
        ADD_EXP_USERCMD = 9,
        [ProtoBuf.ProtoEnum(Name="REDUCE_EXP_USERCMD", Value=10)]
        REDUCE_EXP_USERCMD = 10,
        [ProtoBuf.ProtoEnum(Name="ADD_LEVEL_USERCMD", Value=11)]
        ADD_LEVEL_USERCMD = 11,
        [ProtoBuf.ProtoEnum(Name="UPDATE_ROLEID_USERCMD", Value=12)]
        UPDATE_ROLEID_USERCMD = 12,
        [ProtoBuf.ProtoEnum(Name="UPDATE_SKIN_TONE_USERCMD", Value=13)]
        UPDATE_SKIN_TONE_USERCMD = 13,
        [ProtoBuf.ProtoEnum(Name="UPDATE_FACEID_USERCMD", Value=14)]
        UPDATE_FACEID_USERCMD = 14,
        /// <summary>
        /// UPDATE_STARNUM_CMD begins a new band at 20 after UPDATE_FACEID_USERCMD at 14, so 15 to
        /// 19 name nothing.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name="UPDATE_STARNUM_CMD", Value=20)]
        UPDATE_STARNUM_CMD = 20,
        /// <summary>
        /// From here the hex literals match the attribute Values; for example, 0x15 is 21, 0x16 is
        /// 22 and 0x17 is 23.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name="UPDATE_BRAVE_SCORE_CMD", Value=21)]
        UPDATE_BRAVE_SCORE_CMD = 0x15,
        [ProtoBuf.ProtoEnum(Name="ADD_BRAVE_SCORE_CMD", Value=22)]
        ADD_BRAVE_SCORE_CMD = 0x16,
        [ProtoBuf.ProtoEnum(Name="REDUCE_BRAVE_SCORE_CMD", Value=23)]
        REDUCE_BRAVE_SCORE_CMD = 0x17,
        [ProtoBuf.ProtoEnum(Name="PACKAGE_LIST_USERCMD", Value=30)]
        PACKAGE_LIST_USERCMD = 30,
        [ProtoBuf.ProtoEnum(Name="ADD_OBJ_USERCMD", Value=31)]
        ADD_OBJ_USERCMD = 0x1f,
        [ProtoBuf.ProtoEnum(Name="DEL_OBJ_USERCMD", Value=32)]
        DEL_OBJ_USERCMD = 0x20,
        [ProtoBuf.ProtoEnum(Name="UPDATE_OBJ_USERCMD", Value=33)]
        UPDATE_OBJ_USERCMD = 0x21,
        [ProtoBuf.ProtoEnum(Name="SALE_OBJ_USERCMD", Value=34)]
        SALE_OBJ_USERCMD = 0x22,
        [ProtoBuf.ProtoEnum(Name="USE_OBJ_USERCMD", Value=35)]
        USE_OBJ_USERCMD = 0x23,
        /// <summary>
        /// The costume and skin pair take 40 and 41, and the shop pair take 50 and 51. This leaves
        /// 36 to 39 and 42 to 49 unassigned.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name="PUTON_COSTUME_USERCMD", Value=40)]
        PUTON_COSTUME_USERCMD = 40,
        [ProtoBuf.ProtoEnum(Name="PUTON_SKIN_USERCMD", Value=41)]
        PUTON_SKIN_USERCMD = 0x29,
        [ProtoBuf.ProtoEnum(Name="BUY_FROM_SHOP_USERCMD", Value=50)]
        BUY_FROM_SHOP_USERCMD = 50,
        [ProtoBuf.ProtoEnum(Name="RENEW_OBJ_USERCMD", Value=51)]
        RENEW_OBJ_USERCMD = 0x33,
        [ProtoBuf.ProtoEnum(Name="CANCEL_NEWGUIDE_CMD", Value=60)]
        CANCEL_NEWGUIDE_CMD = 60,
        [ProtoBuf.ProtoEnum(Name="UPDATE_SIGNATURE_CMD", Value=61)]
        UPDATE_SIGNATURE_CMD = 0x3d,
        [ProtoBuf.ProtoEnum(Name="SYNC_CAREER_DATA_CMD", Value=62)]
        SYNC_CAREER_DATA_CMD = 0x3e,
        [ProtoBuf.ProtoEnum(Name="UPDATE_CAREER_DATA_CMD", Value=63)]
        UPDATE_CAREER_DATA_CMD = 0x3f,
        [ProtoBuf.ProtoEnum(Name="SYNC_GAMELOG_DATA_CMD", Value=64)]
        SYNC_GAMELOG_DATA_CMD = 0x40,
        [ProtoBuf.ProtoEnum(Name="SYNC_CUR_SEASON_DATA_CMD", Value=65)]
        SYNC_CUR_SEASON_DATA_CMD = 0x41,
        [ProtoBuf.ProtoEnum(Name="UPDATE_CUR_SEASON_DATA_CMD", Value=66)]
        UPDATE_CUR_SEASON_DATA_CMD = 0x42,
        [ProtoBuf.ProtoEnum(Name="UPDATE_ATTR_VISIBLE_CMD", Value=67)]
        UPDATE_ATTR_VISIBLE_CMD = 0x43,
        [ProtoBuf.ProtoEnum(Name="UPDATE_LIKED_TIMES_CMD", Value=68)]
        UPDATE_LIKED_TIMES_CMD = 0x44,
        [ProtoBuf.ProtoEnum(Name="NEWGUIDE_NEXT_STEP_CMD", Value=69)]
        NEWGUIDE_NEXT_STEP_CMD = 0x45,
        [ProtoBuf.ProtoEnum(Name="CHAT_USERCMD", Value=70)]
        CHAT_USERCMD = 70,
        [ProtoBuf.ProtoEnum(Name="RET_CHAT_USERCMD", Value=71)]
        RET_CHAT_USERCMD = 0x47,
        [ProtoBuf.ProtoEnum(Name="SYNC_SKILL_USERCMD", Value=72)]
        SYNC_SKILL_USERCMD = 0x48,
        /// <summary>
        /// SKILL_OPER_USERCMD is 74 and no member takes 73. The chat, skill, task and time run from
        /// 70 to 82 therefore has one hole, between SYNC_SKILL_USERCMD at 72 and this member.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name="SKILL_OPER_USERCMD", Value=74)]
        SKILL_OPER_USERCMD = 0x4a,
        [ProtoBuf.ProtoEnum(Name="COOL_DOWN_USERCMD", Value=75)]
        COOL_DOWN_USERCMD = 0x4b,
        [ProtoBuf.ProtoEnum(Name="SYNC_MAPDATA_USERCMD", Value=76)]
        SYNC_MAPDATA_USERCMD = 0x4c,
        [ProtoBuf.ProtoEnum(Name="SYNC_TASKLIST_USERCMD", Value=77)]
        SYNC_TASKLIST_USERCMD = 0x4d,
        [ProtoBuf.ProtoEnum(Name="SKILL_OVER_USERCMD", Value=78)]
        SKILL_OVER_USERCMD = 0x4e,
        [ProtoBuf.ProtoEnum(Name="GET_TASK_REWARD_USERCMD", Value=79)]
        GET_TASK_REWARD_USERCMD = 0x4f,
        [ProtoBuf.ProtoEnum(Name="REFRESH_ONE_TASK_USERCMD", Value=80)]
        REFRESH_ONE_TASK_USERCMD = 80,
        [ProtoBuf.ProtoEnum(Name="SERVER_TIME_CMD", Value=81)]
        SERVER_TIME_CMD = 0x51,
        /// <summary>
        /// BUY_COSTUME_CMD at 82 ends that run, and the coach band begins at 100, so 83 to 99 are
        /// unassigned. Inside the coach band 101 is also skipped, because EXCHANGE_COACH_CMD is
        /// 0x66, which is 102.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name="BUY_COSTUME_CMD", Value=82)]
        BUY_COSTUME_CMD = 0x52,
        [ProtoBuf.ProtoEnum(Name="SYNC_COACH_DATA_CMD", Value=100)]
        SYNC_COACH_DATA_CMD = 100,
        [ProtoBuf.ProtoEnum(Name="EXCHANGE_COACH_CMD", Value=102)]
        EXCHANGE_COACH_CMD = 0x66,
        [ProtoBuf.ProtoEnum(Name="UPGRADE_COACH_CMD", Value=103)]
        UPGRADE_COACH_CMD = 0x67,
        [ProtoBuf.ProtoEnum(Name="PROMOTE_COACH_CMD", Value=104)]
        PROMOTE_COACH_CMD = 0x68,
        [ProtoBuf.ProtoEnum(Name="EXPAND_COACH_ROOM_CMD", Value=105)]
        EXPAND_COACH_ROOM_CMD = 0x69,
        [ProtoBuf.ProtoEnum(Name="ADD_COACH_CMD", Value=106)]
        ADD_COACH_CMD = 0x6a,
        [ProtoBuf.ProtoEnum(Name="DEL_COACH_CMD", Value=107)]
        DEL_COACH_CMD = 0x6b,
        [ProtoBuf.ProtoEnum(Name="LOCK_COACH_CMD", Value=108)]
        LOCK_COACH_CMD = 0x6c,
        [ProtoBuf.ProtoEnum(Name="SYNC_BOX_DATA_CMD", Value=120)]
        SYNC_BOX_DATA_CMD = 120,
        [ProtoBuf.ProtoEnum(Name="OPEN_BOX_CMD", Value=121)]
        OPEN_BOX_CMD = 0x79,
        [ProtoBuf.ProtoEnum(Name="BOX_REWARD_INFO_CMD", Value=122)]
        BOX_REWARD_INFO_CMD = 0x7a,
        [ProtoBuf.ProtoEnum(Name="ADD_BOX_ABORT_CMD", Value=123)]
        ADD_BOX_ABORT_CMD = 0x7b,
        [ProtoBuf.ProtoEnum(Name="ADD_ONE_BOX_CMD", Value=124)]
        ADD_ONE_BOX_CMD = 0x7c,
        /// <summary>
        /// The box band ends at 124 and the skill-chip commands fill 130 to 134. The jump that
        /// follows, to GET_SEASON_LOG_CMD at 207, leaves 135 to 206 empty, the widest gap in this
        /// enum.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name="ADD_SKILL_CHIP_CMD", Value=130)]
        ADD_SKILL_CHIP_CMD = 130,
        [ProtoBuf.ProtoEnum(Name="REDUCE_SKILL_CHIP_CMD", Value=131)]
        REDUCE_SKILL_CHIP_CMD = 0x83,
        [ProtoBuf.ProtoEnum(Name="COMPOUND_SKILL_CMD", Value=132)]
        COMPOUND_SKILL_CMD = 0x84,
        [ProtoBuf.ProtoEnum(Name="UPGRADE_SKILL_CMD", Value=133)]
        UPGRADE_SKILL_CMD = 0x85,
        [ProtoBuf.ProtoEnum(Name="EQUIP_SKILL_CMD", Value=134)]
        EQUIP_SKILL_CMD = 0x86,
        [ProtoBuf.ProtoEnum(Name="GET_SEASON_LOG_CMD", Value=207)]
        GET_SEASON_LOG_CMD = 0xcf,
        /// <summary>
        /// Game-over commands fill 210 to 212, game-log commands take 221 and 222, and rune
        /// commands run from 230 to 237. For example, 0xd3 is 211 and 0xed is 237, matching their
        /// attribute Values.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name="GAME_OVER_SCORE_CMD", Value=210)]
        GAME_OVER_SCORE_CMD = 210,
        [ProtoBuf.ProtoEnum(Name="GAME_OVER_REWARD_CMD", Value=211)]
        GAME_OVER_REWARD_CMD = 0xd3,
        [ProtoBuf.ProtoEnum(Name="GAME_OVER_NOTIFY_CMD", Value=212)]
        GAME_OVER_NOTIFY_CMD = 0xd4,
        [ProtoBuf.ProtoEnum(Name="ADD_GAMELOG_BLACKLIST_CMD", Value=221)]
        ADD_GAMELOG_BLACKLIST_CMD = 0xdd,
        [ProtoBuf.ProtoEnum(Name="REPORT_GAMELOG_CMD", Value=222)]
        REPORT_GAMELOG_CMD = 0xde,
        [ProtoBuf.ProtoEnum(Name="SYNC_RUNE_DATA_CMD", Value=230)]
        SYNC_RUNE_DATA_CMD = 230,
        [ProtoBuf.ProtoEnum(Name="DRAW_RUNE_CMD", Value=231)]
        DRAW_RUNE_CMD = 0xe7,
        [ProtoBuf.ProtoEnum(Name="EQUIP_RUNE_CMD", Value=232)]
        EQUIP_RUNE_CMD = 0xe8,
        [ProtoBuf.ProtoEnum(Name="COMPOUND_RUNE_CMD", Value=233)]
        COMPOUND_RUNE_CMD = 0xe9,
        [ProtoBuf.ProtoEnum(Name="RESET_RUNE_CMD", Value=234)]
        RESET_RUNE_CMD = 0xea,
        [ProtoBuf.ProtoEnum(Name="ADD_RUNE_CMD", Value=235)]
        ADD_RUNE_CMD = 0xeb,
        [ProtoBuf.ProtoEnum(Name="DEL_RUNE_CMD", Value=236)]
        DEL_RUNE_CMD = 0xec,
        [ProtoBuf.ProtoEnum(Name="FLOAT_TEST_CMD", Value=237)]
        FLOAT_TEST_CMD = 0xed
    }

  
    /// <summary>
    /// Zero is success and 1 to 4 are the failure reasons, with no gaps. An unset field of this
    /// type holds 0, which already means DEL_CHAR_SUCCESS.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="DeleteCharRet")]
    public enum DeleteCharRet
    {
        [ProtoBuf.ProtoEnum(Name="DEL_CHAR_SUCCESS", Value=0)]
        DEL_CHAR_SUCCESS = 0,
        [ProtoBuf.ProtoEnum(Name="NOT_IN_SELECT_UI", Value=1)]
        NOT_IN_SELECT_UI = 1,
        [ProtoBuf.ProtoEnum(Name="CHARID_ILLEGAL", Value=2)]
        CHARID_ILLEGAL = 2,
        [ProtoBuf.ProtoEnum(Name="DEL_CHAR_IN_CD", Value=3)]
        DEL_CHAR_IN_CD = 3,
        [ProtoBuf.ProtoEnum(Name="DEL_CHAR_NOT_EXIST", Value=4)]
        DEL_CHAR_NOT_EXIST = 4
    }

  
    /// <summary>
    /// Tip kinds run 0 to 4 without gaps, with DT_TYPE_NONE at 0, so an unset field of this type
    /// means no tip.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="DisconnectTipType")]
    public enum DisconnectTipType
    {
        [ProtoBuf.ProtoEnum(Name="DT_TYPE_NONE", Value=0)]
        DT_TYPE_NONE = 0,
        [ProtoBuf.ProtoEnum(Name="DT_TYPE_OFFLINE", Value=1)]
        DT_TYPE_OFFLINE = 1,
        [ProtoBuf.ProtoEnum(Name="DT_TYPE_CONNECT", Value=2)]
        DT_TYPE_CONNECT = 2,
        [ProtoBuf.ProtoEnum(Name="DT_TYPE_HANGUP", Value=3)]
        DT_TYPE_HANGUP = 3,
        [ProtoBuf.ProtoEnum(Name="DT_TYPE_BACK", Value=4)]
        DT_TYPE_BACK = 4
    }
}
