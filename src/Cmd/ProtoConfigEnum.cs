using global::ProtoBuf;
#pragma warning disable CS1591
namespace Cmd
{
    /// <summary>
    /// Value 6 is not used, so the members are not contiguous. GT_MAX, 11, is one above the highest
    /// real value, 10. Only ten members lie below it, and a loop from 0 up to GT_MAX would pass
    /// through 6, which has no name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GameType")]
    public enum GameType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"GT_SINGLE", Value = 0)]
        GT_SINGLE = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"GT_FREE", Value = 1)]
        GT_FREE = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"GT_MATCH", Value = 2)]
        GT_MATCH = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"GT_QUALIFY", Value = 3)]
        GT_QUALIFY = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"GT_TRAIN_BAISC", Value = 4)]
        GT_TRAIN_BAISC = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"GT_TRAIN_SKILL", Value = 5)]
        GT_TRAIN_SKILL = 5,
        /// <summary>
        /// Comes straight after GT_TRAIN_SKILL, 5, with no member for 6 between them.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GT_SINGLE_PVE", Value = 7)]
        GT_SINGLE_PVE = 7,
        [global::ProtoBuf.ProtoEnum(Name = @"GT_OBSERVER", Value = 8)]
        GT_OBSERVER = 8,
        [global::ProtoBuf.ProtoEnum(Name = @"GT_NEWGUIDE", Value = 9)]
        GT_NEWGUIDE = 9,
        [global::ProtoBuf.ProtoEnum(Name = @"GT_MULTI_PVE", Value = 10)]
        GT_MULTI_PVE = 10,
        [global::ProtoBuf.ProtoEnum(Name = @"GT_MAX", Value = 11)]
        GT_MAX = 11
    }

    /// <summary>
    /// Members run without gaps from 0 to 5, and there is no MAX member to bound them.
    /// STATE_OFFLINE is 0, the default of the type, so a GameState variable that is never assigned
    /// reads as STATE_OFFLINE.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GameState")]
    public enum GameState
    {
        [global::ProtoBuf.ProtoEnum(Name = @"STATE_OFFLINE", Value = 0)]
        STATE_OFFLINE = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"STATE_MATCHING", Value = 1)]
        STATE_MATCHING = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"STATE_GAME", Value = 2)]
        STATE_GAME = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"STATE_TEAM", Value = 3)]
        STATE_TEAM = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"STATE_LOBBY", Value = 4)]
        STATE_LOBBY = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"STATE_OB", Value = 5)]
        STATE_OB = 5
    }

    /// <summary>
    /// GIVE_UP_CHOICE_NONE is 0 and therefore the default. GIVE_UP_CHOICE_MAX, 4, sits one above
    /// the last real choice, so a value v is a real choice only when 0 &lt; v &lt; 4. For example,
    /// 2, GIVE_UP_CHOICE_INSIST, passes and 4 does not.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GiveUpChoice")]
    public enum GiveUpChoice
    {
        [global::ProtoBuf.ProtoEnum(Name = @"GIVE_UP_CHOICE_NONE", Value = 0)]
        GIVE_UP_CHOICE_NONE = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"GIVE_UP_CHOICE_GIVE_UP", Value = 1)]
        GIVE_UP_CHOICE_GIVE_UP = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"GIVE_UP_CHOICE_INSIST", Value = 2)]
        GIVE_UP_CHOICE_INSIST = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"GIVE_UP_CHOICE_IGNORE", Value = 3)]
        GIVE_UP_CHOICE_IGNORE = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"GIVE_UP_CHOICE_MAX", Value = 4)]
        GIVE_UP_CHOICE_MAX = 4
    }

    /// <summary>
    /// GAMELOG_REPORT_TYPE_NONE, 0, is the default. GAMELOG_REPORT_TYPE_MAX, 5, is one above the
    /// four report kinds, which use 1 to 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GamelogReportType")]
    public enum GamelogReportType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"GAMELOG_REPORT_TYPE_NONE", Value = 0)]
        GAMELOG_REPORT_TYPE_NONE = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"GAMELOG_REPORT_TYPE_WEAK", Value = 1)]
        GAMELOG_REPORT_TYPE_WEAK = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"GAMELOG_REROPT_TYPE_ABUSE", Value = 2)]
        GAMELOG_REROPT_TYPE_ABUSE = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"GAMELOG_REPORT_TYPE_CHEAT", Value = 3)]
        GAMELOG_REPORT_TYPE_CHEAT = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"GAMELOG_REPORT_TYPE_SENDPOINTS", Value = 4)]
        GAMELOG_REPORT_TYPE_SENDPOINTS = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"GAMELOG_REPORT_TYPE_MAX", Value = 5)]
        GAMELOG_REPORT_TYPE_MAX = 5
    }

    /// <summary>
    /// Only 5 and 6 are named. The default of any enum is 0, so a GmCmdType that is never assigned
    /// holds a value matching neither member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GmCmdType")]
    public enum GmCmdType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"SUPER_GM", Value = 5)]
        SUPER_GM = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"RELOAD_MYSQL", Value = 6)]
        RELOAD_MYSQL = 6
    }

    /// <summary>
    /// Members start at 1, so the default, 0, has no name. The numbers 1 and 2 are the same as
    /// ITEM_ID_CONF_MONEY and ITEM_ID_CONF_GOLD in ItemIdConf. The two are still distinct types:
    /// moving a value from one to the other needs an explicit cast, which keeps the number
    /// unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MoneyType")]
    public enum MoneyType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"MONTY_TYPE_MONEY", Value = 1)]
        MONTY_TYPE_MONEY = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"MONEY_TYPE_GOLD", Value = 2)]
        MONEY_TYPE_GOLD = 2
    }

    /// <summary>
    /// The values are 1, 2 and 4, with 3 unused, so they do not form a dense range. All three fall
    /// inside ItemIdDefine's span from ITEM_BEGIN_ID to ITEM_END_ID, which is 1 to 99999.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ItemIdConf")]
    public enum ItemIdConf
    {
        [global::ProtoBuf.ProtoEnum(Name = @"ITEM_ID_CONF_MONEY", Value = 1)]
        ITEM_ID_CONF_MONEY = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"ITEM_ID_CONF_GOLD", Value = 2)]
        ITEM_ID_CONF_GOLD = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"ITEM_ID_CONF_EXP", Value = 4)]
        ITEM_ID_CONF_EXP = 4
    }

    /// <summary>
    /// MAIL_TYPE_MIN, 0, and MAIL_TYPE_MAX, 5, bracket the real types, so a value v is a real type
    /// only when 0 &lt; v &lt; 5. For example, 4, MAIL_TYPE_COMPENSATION, passes and 5 fails.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MailType")]
    public enum MailType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"MAIL_TYPE_MIN", Value = 0)]
        MAIL_TYPE_MIN = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"MAIL_TYPE_NORMAL", Value = 1)]
        MAIL_TYPE_NORMAL = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"MAIL_TYPE_SYSTEM", Value = 2)]
        MAIL_TYPE_SYSTEM = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"MAIL_TYPE_GLOBAL", Value = 3)]
        MAIL_TYPE_GLOBAL = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"MAIL_TYPE_COMPENSATION", Value = 4)]
        MAIL_TYPE_COMPENSATION = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"MAIL_TYPE_MAX", Value = 5)]
        MAIL_TYPE_MAX = 5
    }

    /// <summary>
    /// As with MailType, MIN and MAX bracket the real states: only 1 and 2 lie strictly between 0
    /// and 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MailStatus")]
    public enum MailStatus
    {
        [global::ProtoBuf.ProtoEnum(Name = @"MAIL_STATUS_MIN", Value = 0)]
        MAIL_STATUS_MIN = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"MAIL_STATUS_NEW", Value = 1)]
        MAIL_STATUS_NEW = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"MAIL_STATUS_READ", Value = 2)]
        MAIL_STATUS_READ = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"MAIL_STATUS_MAX", Value = 3)]
        MAIL_STATUS_MAX = 3
    }

    /// <summary>
    /// Numbers run without gaps from 1 to 8. There is no 0 member, so a default value of this type
    /// has no member name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FriendParam")]
    public enum FriendParam
    {
        [global::ProtoBuf.ProtoEnum(Name = @"SYNC_FRIEND_DATA_CMD", Value = 1)]
        SYNC_FRIEND_DATA_CMD = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"REQ_ADD_FRIEND_CMD", Value = 2)]
        REQ_ADD_FRIEND_CMD = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"ACCEPT_REQUEST_FRIEND_CMD", Value = 3)]
        ACCEPT_REQUEST_FRIEND_CMD = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"UPDATE_FRIEND_USER_CMD", Value = 4)]
        UPDATE_FRIEND_USER_CMD = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"REMOVE_FRIEND_CMD", Value = 5)]
        REMOVE_FRIEND_CMD = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"ADD_BLACK_LIST_FRIEND_CMD", Value = 6)]
        ADD_BLACK_LIST_FRIEND_CMD = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"QUERY_USER_RET_FRIEND_CMD", Value = 7)]
        QUERY_USER_RET_FRIEND_CMD = 7,
        [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_CHAT_FRIEND_CMD", Value = 8)]
        FRIEND_CHAT_FRIEND_CMD = 8
    }

    /// <summary>
    /// Only 1 and 2 are named, so the default, 0, has no member here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FriendType")]
    public enum FriendType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_TYPE_NORMAL", Value = 1)]
        FRIEND_TYPE_NORMAL = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_TYPE_BLACK", Value = 2)]
        FRIEND_TYPE_BLACK = 2
    }

    /// <summary>
    /// GAME_OVER_REASON_NONE, 0, is the default, and the six reasons use 1 to 6, below
    /// GAME_OVER_REASON_MAX, 7. Four of those six names leave out the word REASON. Only the numbers
    /// go on the wire, so this naming has no effect on encoding.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GameOverReasonEnum")]
    public enum GameOverReasonEnum
    {
        [global::ProtoBuf.ProtoEnum(Name = @"GAME_OVER_REASON_NONE", Value = 0)]
        GAME_OVER_REASON_NONE = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"GAME_OVER_REASON_OFFLINE", Value = 1)]
        GAME_OVER_REASON_OFFLINE = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"GAME_OVER_REASON_NOACTION", Value = 2)]
        GAME_OVER_REASON_NOACTION = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"GAME_OVER_REASON_QUIT", Value = 3)]
        GAME_OVER_REASON_QUIT = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"GAME_OVER_ALL_IN_DISCONNECT", Value = 4)]
        GAME_OVER_ALL_IN_DISCONNECT = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"GAME_OVER_LOADING_FAIL", Value = 5)]
        GAME_OVER_LOADING_FAIL = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"GAME_OVER_GIVEUP", Value = 6)]
        GAME_OVER_GIVEUP = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"GAME_OVER_REASON_MAX", Value = 7)]
        GAME_OVER_REASON_MAX = 7
    }

    /// <summary>
    /// There is no MAX member here. The default, 0, is GAME_RESULT_TYPE_NONE, and the three named
    /// results are 1, 2 and 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GameResultType")]
    public enum GameResultType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"GAME_RESULT_TYPE_NONE", Value = 0)]
        GAME_RESULT_TYPE_NONE = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"GAME_RESULT_TYPE_WIN", Value = 1)]
        GAME_RESULT_TYPE_WIN = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"GAME_RESULT_TYPE_DOGFALL", Value = 2)]
        GAME_RESULT_TYPE_DOGFALL = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"GAME_RESULT_TYPE_LOSE", Value = 3)]
        GAME_RESULT_TYPE_LOSE = 3
    }

    /// <summary>
    /// 0 is ENTER_ROOM_SUCC and also the default of the type, so a variable that is never assigned
    /// reads as success. Codes 1 to 17 run without gaps. ENTER_ROOM_FAIL_OTHER then jumps to 100,
    /// so a range test such as 1 &lt;= v &lt;= 17 does not cover every named failure.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ENTER_ROOM_RET")]
    public enum ENTER_ROOM_RET
    {

        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_SUCC", Value = 0)]
        ENTER_ROOM_SUCC = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_STATE_WRONG", Value = 1)]
        ENTER_ROOM_STATE_WRONG = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_HAVE_ROOM", Value = 2)]
        ENTER_ROOM_HAVE_ROOM = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_NO_GATE", Value = 3)]
        ENTER_ROOM_NO_GATE = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_NO_ROOM", Value = 4)]
        ENTER_ROOM_NO_ROOM = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_ADD_MANAGER", Value = 5)]
        ENTER_ROOM_ADD_MANAGER = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_INIT_ERROR", Value = 6)]
        ENTER_ROOM_INIT_ERROR = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_FULL", Value = 7)]
        ENTER_ROOM_FULL = 7,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_HOLD_ROOM_OPEN", Value = 8)]
        ENTER_ROOM_HOLD_ROOM_OPEN = 8,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_USER_EXIST", Value = 9)]
        ENTER_ROOM_USER_EXIST = 9,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_NO_SCENE", Value = 10)]
        ENTER_ROOM_NO_SCENE = 10,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_CREATE_USER_FAIL", Value = 11)]
        ENTER_ROOM_CREATE_USER_FAIL = 11,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_GAME_TYPE_ERR", Value = 12)]
        ENTER_ROOM_GAME_TYPE_ERR = 12,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_GAME_START", Value = 13)]
        ENTER_ROOM_GAME_START = 13,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_MATCH", Value = 14)]
        ENTER_ROOM_MATCH = 14,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_TYPE_ERR", Value = 15)]
        ENTER_ROOM_TYPE_ERR = 15,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_CREATE_SCENE_ERR", Value = 16)]
        ENTER_ROOM_CREATE_SCENE_ERR = 16,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_GAME_END", Value = 17)]
        ENTER_ROOM_GAME_END = 17,
        /// <summary>
        /// Numbers 18 to 99 have no member. Casting such a number to ENTER_ROOM_RET still gives a
        /// value of the type, but one without a member name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_ROOM_FAIL_OTHER", Value = 100)]
        ENTER_ROOM_FAIL_OTHER = 100
    }

    /// <summary>
    /// Each BEGIN and END pair bounds a span of ids. Each BEGIN is one more than the END before it,
    /// so read as inclusive bounds the spans cover 1 to 529999 without overlap. For example, id
    /// 250000 satisfies SKIN_BEGIN_ID &lt;= id &lt;= SKIN_END_ID, that is 200000 to 299999, and no
    /// other pair. Id 0 and any id above 529999 fall in no span.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ItemIdDefine")]
    public enum ItemIdDefine
    {

        [global::ProtoBuf.ProtoEnum(Name = @"ITEM_BEGIN_ID", Value = 1)]
        ITEM_BEGIN_ID = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"ITEM_END_ID", Value = 99999)]
        ITEM_END_ID = 99999,
        /// <summary>
        /// Costume, skin, rune and coach each get a span of 100000 ids. The item span from 1 to
        /// 99999 holds one fewer, because it starts at 1 instead of 0.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"COSTUME_BEGIN_ID", Value = 100000)]
        COSTUME_BEGIN_ID = 100000,
        [global::ProtoBuf.ProtoEnum(Name = @"COSTUME_END_ID", Value = 199999)]
        COSTUME_END_ID = 199999,
        [global::ProtoBuf.ProtoEnum(Name = @"SKIN_BEGIN_ID", Value = 200000)]
        SKIN_BEGIN_ID = 200000,
        [global::ProtoBuf.ProtoEnum(Name = @"SKIN_END_ID", Value = 299999)]
        SKIN_END_ID = 299999,
        [global::ProtoBuf.ProtoEnum(Name = @"RUNE_BEGIN_ID", Value = 300000)]
        RUNE_BEGIN_ID = 300000,
        [global::ProtoBuf.ProtoEnum(Name = @"RUNE_END_ID", Value = 399999)]
        RUNE_END_ID = 399999,
        [global::ProtoBuf.ProtoEnum(Name = @"COACH_BEGIN_ID", Value = 400000)]
        COACH_BEGIN_ID = 400000,
        [global::ProtoBuf.ProtoEnum(Name = @"COACH_END_ID", Value = 499999)]
        COACH_END_ID = 499999,
        /// <summary>
        /// The last two spans are narrower than the earlier ones: boxes get 500000 to 509999, which
        /// is 10000 ids, and skill chips get 510000 to 529999, which is 20000 ids.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"BOX_BEGIN_ID", Value = 500000)]
        BOX_BEGIN_ID = 500000,
        [global::ProtoBuf.ProtoEnum(Name = @"BOX_END_ID", Value = 509999)]
        BOX_END_ID = 509999,
        [global::ProtoBuf.ProtoEnum(Name = @"SKILL_CHIP_BEGIN_ID", Value = 510000)]
        SKILL_CHIP_BEGIN_ID = 510000,
        [global::ProtoBuf.ProtoEnum(Name = @"SKILL_CHIP_END_ID", Value = 529999)]
        SKILL_CHIP_END_ID = 529999
    }

    /// <summary>
    /// 0 means success and is the default of the type. The three other named results use 1 to 3,
    /// and ENTER_OBROOM_RESULT_MAX, 4, is one above them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EnterOBRoomResult")]
    public enum EnterOBRoomResult
    {
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_OBROOM_RESULT_SUCCESS", Value = 0)]
        ENTER_OBROOM_RESULT_SUCCESS = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"MAX_OB_NUMS", Value = 1)]
        MAX_OB_NUMS = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"LEFT_TIME_MIN", Value = 2)]
        LEFT_TIME_MIN = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"MATCH_ERROR", Value = 3)]
        MATCH_ERROR = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"ENTER_OBROOM_RESULT_MAX", Value = 4)]
        ENTER_OBROOM_RESULT_MAX = 4
    }

    /// <summary>
    /// Only 0 is KICK_TEAM_SUCCEED, which is also the default; every other named code, 1 to 4, has
    /// FAIL in its name. There is no MAX member, so 4 is simply the highest named value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"KICK_TEAM_RET")]
    public enum KICK_TEAM_RET
    {

        [global::ProtoBuf.ProtoEnum(Name = @"KICK_TEAM_SUCCEED", Value = 0)]
        KICK_TEAM_SUCCEED = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"KICK_TEAM_FAIL_NOT_OWNER", Value = 1)]
        KICK_TEAM_FAIL_NOT_OWNER = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"KICK_TEAM_FAIL_NOT_WAIT_STATE", Value = 2)]
        KICK_TEAM_FAIL_NOT_WAIT_STATE = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"KICK_TEAM_FAIL_NO_TARGET", Value = 3)]
        KICK_TEAM_FAIL_NO_TARGET = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"KICK_TEAM_FAIL_SELF", Value = 4)]
        KICK_TEAM_FAIL_SELF = 4
    }

    /// <summary>
    /// Numbers 1 to 15 run without gaps. There is no 0 member, so a default value of this type has
    /// no member name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"LoginParam")]
    public enum LoginParam
    {
        [global::ProtoBuf.ProtoEnum(Name = @"SNAP_SHOT_CMD", Value = 1)]
        SNAP_SHOT_CMD = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"CREATE_CHAR_DATA", Value = 2)]
        CREATE_CHAR_DATA = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN_CMD_DATA", Value = 3)]
        LOGIN_CMD_DATA = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"CHAR_LOGIN_CMD", Value = 4)]
        CHAR_LOGIN_CMD = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"CHAR_LOGOUT_CMD", Value = 5)]
        CHAR_LOGOUT_CMD = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"GATE_LIST_LOGIN_CMD", Value = 6)]
        GATE_LIST_LOGIN_CMD = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"RELOGIN_OFFLINE_CMD", Value = 7)]
        RELOGIN_OFFLINE_CMD = 7,
        [global::ProtoBuf.ProtoEnum(Name = @"UDP_TOKEN_CMD", Value = 8)]
        UDP_TOKEN_CMD = 8,
        [global::ProtoBuf.ProtoEnum(Name = @"UDP_VERIFY_REQ_CMD", Value = 9)]
        UDP_VERIFY_REQ_CMD = 9,
        [global::ProtoBuf.ProtoEnum(Name = @"UDP_VERIFY_RET_CMD", Value = 10)]
        UDP_VERIFY_RET_CMD = 10,
        [global::ProtoBuf.ProtoEnum(Name = @"DELETE_CHAR_REG_CMD", Value = 11)]
        DELETE_CHAR_REG_CMD = 11,
        [global::ProtoBuf.ProtoEnum(Name = @"DELETE_CHAR_RET_CMD", Value = 12)]
        DELETE_CHAR_RET_CMD = 12,
        [global::ProtoBuf.ProtoEnum(Name = @"UDP_CLOSE_CMD", Value = 13)]
        UDP_CLOSE_CMD = 13,
        [global::ProtoBuf.ProtoEnum(Name = @"RECONNECT_ON_LOSS_CMD", Value = 14)]
        RECONNECT_ON_LOSS_CMD = 14,
        [global::ProtoBuf.ProtoEnum(Name = @"RETURN_CREATE_ROLE_CMD", Value = 15)]
        RETURN_CREATE_ROLE_CMD = 15
    }

    /// <summary>
    /// MATCH_DATA_NONE, 0, and MATCH_DATA_MAX, 7, bracket six named kinds, so a value v is one of
    /// them only when 0 &lt; v &lt; 7. For example, 6, MATCH_DATA_ASSIST, passes and 7 fails.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MatchDataType")]
    public enum MatchDataType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"MATCH_DATA_NONE", Value = 0)]
        MATCH_DATA_NONE = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"MATCH_DATA_SCORE", Value = 1)]
        MATCH_DATA_SCORE = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"MATCH_DATA_REBOUND", Value = 2)]
        MATCH_DATA_REBOUND = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"MATCH_DATA_BLOCK", Value = 3)]
        MATCH_DATA_BLOCK = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"MATCH_DATA_STEAL", Value = 4)]
        MATCH_DATA_STEAL = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"MATCH_DATA_FLOOR", Value = 5)]
        MATCH_DATA_FLOOR = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"MATCH_DATA_ASSIST", Value = 6)]
        MATCH_DATA_ASSIST = 6,
        [global::ProtoBuf.ProtoEnum(Name = @"MATCH_DATA_MAX", Value = 7)]
        MATCH_DATA_MAX = 7
    }

    /// <summary>
    /// EXCHANGE_TR_NONE is 0 and therefore the default. The two named states that follow use 1 and
    /// 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ExchangeTR")]
    public enum ExchangeTR
    {
        [global::ProtoBuf.ProtoEnum(Name = @"EXCHANGE_TR_NONE", Value = 0)]
        EXCHANGE_TR_NONE = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"TIP_OFF_STATE", Value = 1)]
        TIP_OFF_STATE = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"REBOUND_STATE", Value = 2)]
        REBOUND_STATE = 2
    }

    /// <summary>
    /// EFS_NONE is 0 and therefore the default. The three named states that follow use 1, 2 and 3,
    /// with no MAX member after them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EntryFirstState")]
    public enum EntryFirstState
    {
        [global::ProtoBuf.ProtoEnum(Name = @"EFS_NONE", Value = 0)]
        EFS_NONE = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"EFS_ATTACK", Value = 1)]
        EFS_ATTACK = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"EFS_OFFENCE", Value = 2)]
        EFS_OFFENCE = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"EFS_DEFENCE", Value = 3)]
        EFS_DEFENCE = 3
    }

    /// <summary>
    /// Numbers 1 to 4 run without gaps, and there is no 0 member, so a default value of this type
    /// has no member name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MailParam")]
    public enum MailParam
    {
        [global::ProtoBuf.ProtoEnum(Name = @"SYNC_ALLMAIL_CMD", Value = 1)]
        SYNC_ALLMAIL_CMD = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"UPDATE_MAIL_CMD", Value = 2)]
        UPDATE_MAIL_CMD = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"GET_MAIL_ATTACH_CMD", Value = 3)]
        GET_MAIL_ATTACH_CMD = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"READ_MAIL_CMD", Value = 4)]
        READ_MAIL_CMD = 4
    }

}

#pragma warning restore CS1591
