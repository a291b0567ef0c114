/*
 * Declares the protobuf-net enum contracts shared by messages in the Cmd namespace: task goal
 * kinds, team member roles, team lifecycle states, team and match command codes, training modes
 * and training command codes, user event ids, and player professions. Each enum only fixes names
 * and numbers. On every member the ProtoEnum Value equals the C# value and the Name equals the
 * member name, so the number on the wire is the C# value itself. Renumbering a member changes what
 * the other end reads, so numbers must stay in step with the peer's schema.
 */
using UnityEngine;
using ProtoBuf;

namespace Cmd
{
/// <summary>
/// Task goal kinds, not contiguous: 13, 17 and 20 are not declared, so a value read as one of those
/// has no named member. Members 1 to 12 come in FORMAL, QUALIFY and MATCH triplets for play count,
/// wins, MVPs and total score.
/// </summary>
[ProtoContract(Name=@"TaskTargetType")]
public enum TaskTargetType
{

            
  [ProtoEnum(Name=@"TT_FORMAL_TIMES", Value=1)]
  TT_FORMAL_TIMES = 1,
            
  [ProtoEnum(Name=@"TT_QUALIFY_TIMES", Value=2)]
  TT_QUALIFY_TIMES = 2,
            
  [ProtoEnum(Name=@"TT_MATCH_TIMES", Value=3)]
  TT_MATCH_TIMES = 3,
            
  [ProtoEnum(Name=@"TT_WIN_FORMAL_TIMES", Value=4)]
  TT_WIN_FORMAL_TIMES = 4,
            
  [ProtoEnum(Name=@"TT_WIN_QUALIFY_TIMES", Value=5)]
  TT_WIN_QUALIFY_TIMES = 5,
            
  [ProtoEnum(Name=@"TT_WIN_MATCH_TIMES", Value=6)]
  TT_WIN_MATCH_TIMES = 6,
            
  [ProtoEnum(Name=@"TT_FORMAL_MVP_TIMES", Value=7)]
  TT_FORMAL_MVP_TIMES = 7,
            
  [ProtoEnum(Name=@"TT_QUALIFY_MVP_TIMES", Value=8)]
  TT_QUALIFY_MVP_TIMES = 8,
            
  [ProtoEnum(Name=@"TT_MATCH_MVP_TIMES", Value=9)]
  TT_MATCH_MVP_TIMES = 9,
            
  [ProtoEnum(Name=@"TT_FORMAL_TOTAL_SCORE", Value=10)]
  TT_FORMAL_TOTAL_SCORE = 10,
            
  [ProtoEnum(Name=@"TT_QUALIFY_TOTAL_SCORE", Value=11)]
  TT_QUALIFY_TOTAL_SCORE = 11,
            
  [ProtoEnum(Name=@"TT_MATCH_TOTAL_SCORE", Value=12)]
  TT_MATCH_TOTAL_SCORE = 12,
            
  [ProtoEnum(Name=@"TT_QUALIFY_SUCCESSIVEWIN_TIMES", Value=14)]
  TT_QUALIFY_SUCCESSIVEWIN_TIMES = 14,
            
  [ProtoEnum(Name=@"TT_MATCH_SUCCESSIVEWIN_TIMES", Value=15)]
  TT_MATCH_SUCCESSIVEWIN_TIMES = 15,
            
  /// <summary>
  /// Action counts are declared for FORMAL only: three-point scores, blocks, rebounds, screens and
  /// steals, at 16, 18, 19, 21 and 22.
  /// </summary>
  [ProtoEnum(Name=@"TT_FORMAL_3POINT_SCORE_TIMES", Value=16)]
  TT_FORMAL_3POINT_SCORE_TIMES = 16,
            
  [ProtoEnum(Name=@"TT_FORMAL_BLOCK_SUCCEED_TIMES", Value=18)]
  TT_FORMAL_BLOCK_SUCCEED_TIMES = 18,
            
  [ProtoEnum(Name=@"TT_FORMAL_REBOUND_SUCCEED_TIMES", Value=19)]
  TT_FORMAL_REBOUND_SUCCEED_TIMES = 19,
            
  [ProtoEnum(Name=@"TT_FORMAL_SCREEN_SUCCEED_TIMES", Value=21)]
  TT_FORMAL_SCREEN_SUCCEED_TIMES = 21,
            
  [ProtoEnum(Name=@"TT_FORMAL_STEAL_SUCCEED_TIMES", Value=22)]
  TT_FORMAL_STEAL_SUCCEED_TIMES = 22,
            
  /// <summary>
  /// From 23 on, the goals are not split by FORMAL, QUALIFY or MATCH: reaching a user or skill
  /// level, training done, reaching a QUALIFY_DAN, getting a costume, using an item, daily and
  /// weekly task counts, robot count and login.
  /// </summary>
  [ProtoEnum(Name=@"TT_USER_LEVEL_REACH", Value=23)]
  TT_USER_LEVEL_REACH = 23,
            
  [ProtoEnum(Name=@"TT_SKILL_LEVEL_REACH", Value=24)]
  TT_SKILL_LEVEL_REACH = 24,
            
  [ProtoEnum(Name=@"TT_TRAIN_DONE", Value=25)]
  TT_TRAIN_DONE = 25,
            
  [ProtoEnum(Name=@"TT_QUALIFY_DAN_REACH", Value=26)]
  TT_QUALIFY_DAN_REACH = 26,
            
  [ProtoEnum(Name=@"TT_COSTUME_GET", Value=27)]
  TT_COSTUME_GET = 27,
            
  [ProtoEnum(Name=@"TT_ITEM_USE", Value=28)]
  TT_ITEM_USE = 28,
            
  [ProtoEnum(Name=@"TT_DAILY_TASK_DONE_TIMES", Value=29)]
  TT_DAILY_TASK_DONE_TIMES = 29,
            
  [ProtoEnum(Name=@"TT_WEEKLY_TASK_DONE_TIMES", Value=30)]
  TT_WEEKLY_TASK_DONE_TIMES = 30,
            
  [ProtoEnum(Name=@"TT_ROBOT_TIMES", Value=31)]
  TT_ROBOT_TIMES = 31,
            
  [ProtoEnum(Name=@"TT_LOGIN", Value=32)]
  TT_LOGIN = 32
}

// 组队成员类型
[ProtoContract(Name=@"TeamMemberType")]
public enum TeamMemberType
{
            
  /// <summary>
  /// NONE is 0, so it is also the C# default of a TeamMemberType field that was never set.
  /// </summary>
  [ProtoEnum(Name=@"TEAM_MEMBER_NONE", Value=0)]
  TEAM_MEMBER_NONE = 0,
            
  [ProtoEnum(Name=@"TEAM_MEMBER_HOST", Value=1)]
  TEAM_MEMBER_HOST = 1,
            
  [ProtoEnum(Name=@"TEAM_MEMBER_GUEST", Value=2)]
  TEAM_MEMBER_GUEST = 2,
            
  /// <summary>
  /// TEAM_MEMBER_TYPE_MAX is one past the last real role, so it equals the count of roles including
  /// NONE (3) and works as an exclusive loop bound.
  /// </summary>
  [ProtoEnum(Name=@"TEAM_MEMBER_TYPE_MAX", Value=3)]
  TEAM_MEMBER_TYPE_MAX = 3
}

  /// <summary>
  /// States run from 0 to 5 with no gaps, in the order create, wait, match, loading, game, end;
  /// CREATE is also the C# default.
  /// </summary>
  [ProtoContract(Name=@"TeamState")]
  public enum TeamState
  {
            
    [ProtoEnum(Name=@"TEAM_STATE_CREATE", Value=0)]
    TEAM_STATE_CREATE = 0,
            
    [ProtoEnum(Name=@"TEAM_STATE_WAIT", Value=1)]
    TEAM_STATE_WAIT = 1,
            
    [ProtoEnum(Name=@"TEAM_STATE_MATCH", Value=2)]
    TEAM_STATE_MATCH = 2,
            
    [ProtoEnum(Name=@"TEAM_STATE_LOADING", Value=3)]
    TEAM_STATE_LOADING = 3,
            
    [ProtoEnum(Name=@"TEAM_STATE_GAME", Value=4)]
    TEAM_STATE_GAME = 4,
            
    [ProtoEnum(Name=@"TEAM_STATE_END", Value=5)]
    TEAM_STATE_END = 5
  }

  /// <summary>
  /// Command codes grouped by numeric range: 1 to 8 for matching and qualify, 30 to 47 for team
  /// management, 60 and 61 for evaluation, 200 to 206 for scene and game flow. The gaps 3, 9 to 29,
  /// 31, 35, 48 to 59 and 62 to 199 have no member.
  /// </summary>
  [ProtoContract(Name=@"TeamUserParam")]
  public enum TeamUserParam
  {
            
    [ProtoEnum(Name=@"REQ_MATCH_CMD", Value=1)]
    REQ_MATCH_CMD = 1,
            
    [ProtoEnum(Name=@"LEAVE_MATCH_CMD", Value=2)]
    LEAVE_MATCH_CMD = 2,
            
    [ProtoEnum(Name=@"MATCH_USER_COUNT_CMD", Value=4)]
    MATCH_USER_COUNT_CMD = 4,
            
    [ProtoEnum(Name=@"MATCH_NOTICE_CMD", Value=5)]
    MATCH_NOTICE_CMD = 5,
            
    [ProtoEnum(Name=@"QUALIFY_SECOND_CONFIRM_CMD", Value=6)]
    QUALIFY_SECOND_CONFIRM_CMD = 6,
            
    [ProtoEnum(Name=@"QUALIFY_PUNISH_TIME_CMD", Value=7)]
    QUALIFY_PUNISH_TIME_CMD = 7,
            
    [ProtoEnum(Name=@"QUALIFY_SECOND_CONFIRM_NPC_CMD", Value=8)]
    QUALIFY_SECOND_CONFIRM_NPC_CMD = 8,
            
    [ProtoEnum(Name=@"CREATE_TEAM_CMD", Value=30)]
    CREATE_TEAM_CMD = 30,
            
    /// <summary>
    /// Where a RET_ member shares its suffix with a request, it sits one number above: ENTER_TEAM
    /// 32/33, INVITE_JOIN_TEAM 39/40, CHANGE_MEMBER_TYPE 41/42, CHANGE_MAP 44/45.
    /// </summary>
    [ProtoEnum(Name=@"REQ_ENTER_TEAM_CMD", Value=32)]
    REQ_ENTER_TEAM_CMD = 32,
            
    [ProtoEnum(Name=@"RET_ENTER_TEAM_CMD", Value=33)]
    RET_ENTER_TEAM_CMD = 33,
            
    [ProtoEnum(Name=@"TEAM_CHANGE_OWNER", Value=34)]
    TEAM_CHANGE_OWNER = 34,
            
    [ProtoEnum(Name=@"TEAM_LIST_CMD", Value=36)]
    TEAM_LIST_CMD = 36,
            
    [ProtoEnum(Name=@"LEAVE_TEAM_CMD", Value=37)]
    LEAVE_TEAM_CMD = 37,
            
    [ProtoEnum(Name=@"TEAM_KICK_USER_CMD", Value=38)]
    TEAM_KICK_USER_CMD = 38,
            
    [ProtoEnum(Name=@"INVITE_JOIN_TEAM_CMD", Value=39)]
    INVITE_JOIN_TEAM_CMD = 39,
            
    [ProtoEnum(Name=@"RET_INVITE_JOIN_TEAM_CMD", Value=40)]
    RET_INVITE_JOIN_TEAM_CMD = 40,
            
    [ProtoEnum(Name=@"REQ_CHANGE_MEMBER_TYPE_CMD", Value=41)]
    REQ_CHANGE_MEMBER_TYPE_CMD = 41,
            
    [ProtoEnum(Name=@"RET_CHANGE_MEMBER_TYPE_CMD", Value=42)]
    RET_CHANGE_MEMBER_TYPE_CMD = 42,
            
    [ProtoEnum(Name=@"REQ_INVITE_ALL_TEAM_CMD", Value=43)]
    REQ_INVITE_ALL_TEAM_CMD = 43,
            
    [ProtoEnum(Name=@"REQ_CHANGE_MAP_CMD", Value=44)]
    REQ_CHANGE_MAP_CMD = 44,
            
    [ProtoEnum(Name=@"RET_CHANGE_MAP_CMD", Value=45)]
    RET_CHANGE_MAP_CMD = 45,
            
    [ProtoEnum(Name=@"QUALIFY_TEAM_INFO_CMD", Value=46)]
    QUALIFY_TEAM_INFO_CMD = 46,
            
    [ProtoEnum(Name=@"QUALIFY_GAME_ABORT_CMD", Value=47)]
    QUALIFY_GAME_ABORT_CMD = 47,
            
    [ProtoEnum(Name=@"EVALUATION_LIKE_CMD", Value=60)]
    EVALUATION_LIKE_CMD = 60,
            
    [ProtoEnum(Name=@"NOTIFY_EVALUATION_END_CMD", Value=61)]
    NOTIFY_EVALUATION_END_CMD = 61,
            
    /// <summary>
    /// The 200 band covers entering the scene, game begin, leaving, quit notice, returning to the
    /// waiting scene and skip.
    /// </summary>
    [ProtoEnum(Name=@"ENTER_SCENE_CMD", Value=200)]
    ENTER_SCENE_CMD = 200,
            
    [ProtoEnum(Name=@"GAME_BEGIN_CMD", Value=201)]
    GAME_BEGIN_CMD = 201,
            
    [ProtoEnum(Name=@"REQ_LEAVE_GAME_CMD", Value=202)]
    REQ_LEAVE_GAME_CMD = 202,
            
    [ProtoEnum(Name=@"QUIT_TEAM_NOTIFY_CMD", Value=203)]
    QUIT_TEAM_NOTIFY_CMD = 203,
            
    [ProtoEnum(Name=@"ERQ_LEAVE_GAME_EVALUATION_CMD", Value=204)]
    ERQ_LEAVE_GAME_EVALUATION_CMD = 204,
            
    [ProtoEnum(Name=@"BACKTO_WAITING_SCENE_CMD", Value=205)]
    BACKTO_WAITING_SCENE_CMD = 205,
            
    [ProtoEnum(Name=@"REQ_SKIP_CMD", Value=206)]
    REQ_SKIP_CMD = 206
  }

  /// <summary>
  /// TrainTypeNone (0) and TrainTypeMax (5) bracket the four real modes, so a valid mode t
  /// satisfies TrainTypeNone &lt; t &lt; TrainTypeMax.
  /// </summary>
  [ProtoContract(Name=@"TrainTypeEnum")]
  public enum TrainTypeEnum
  {
            
    [ProtoEnum(Name=@"TrainTypeNone", Value=0)]
    TrainTypeNone = 0,
            
    [ProtoEnum(Name=@"TrainTypeBasic", Value=1)]
    TrainTypeBasic = 1,
            
    [ProtoEnum(Name=@"TrainTypeProfession", Value=2)]
    TrainTypeProfession = 2,
            
    [ProtoEnum(Name=@"TrainTypeFree", Value=3)]
    TrainTypeFree = 3,
            
    [ProtoEnum(Name=@"TrainTypeChallenge", Value=4)]
    TrainTypeChallenge = 4,
            
    [ProtoEnum(Name=@"TrainTypeMax", Value=5)]
    TrainTypeMax = 5
  }

  /// <summary>
  /// Training command codes in three bands: 1 to 4 for basic training (begin, change action, end,
  /// RET), 101 to 105 for NEWGUIDE commands, 121 to 124 for TRAINSKILL commands. No band's numbers
  /// overlap another's.
  /// </summary>
  [ProtoContract(Name=@"TrainUserParam")]
  public enum TrainUserParam
  {
            
    [ProtoEnum(Name=@"BASIC_TRAIN_BEGIN_CMD", Value=1)]
    BASIC_TRAIN_BEGIN_CMD = 1,
            
    [ProtoEnum(Name=@"BASIC_TRAIN_CHANGE_ACTION_CMD", Value=2)]
    BASIC_TRAIN_CHANGE_ACTION_CMD = 2,
            
    [ProtoEnum(Name=@"BASIC_TRAIN_END_CMD", Value=3)]
    BASIC_TRAIN_END_CMD = 3,
            
    [ProtoEnum(Name=@"BASIC_TRAIN_RET_CMD", Value=4)]
    BASIC_TRAIN_RET_CMD = 4,
            
    [ProtoEnum(Name=@"NEWGUIDE_BEGIN_CMD", Value=101)]
    NEWGUIDE_BEGIN_CMD = 101,
            
    [ProtoEnum(Name=@"NEWGUIDE_CHANGE_PROC_CMD", Value=102)]
    NEWGUIDE_CHANGE_PROC_CMD = 102,
            
    [ProtoEnum(Name=@"NEWGUIDE_END_CMD", Value=103)]
    NEWGUIDE_END_CMD = 103,
            
    [ProtoEnum(Name=@"NEWGUIDE_RET_CMD", Value=104)]
    NEWGUIDE_RET_CMD = 104,
            
    [ProtoEnum(Name=@"NEWGUIDE_NOTE_FINISH_CMD", Value=105)]
    NEWGUIDE_NOTE_FINISH_CMD = 105,
            
    [ProtoEnum(Name=@"TRAINSKILL_BEGIN_CMD", Value=121)]
    TRAINSKILL_BEGIN_CMD = 121,
            
    [ProtoEnum(Name=@"TRAINSKILL_CHANGE_CMD", Value=122)]
    TRAINSKILL_CHANGE_CMD = 122,
            
    [ProtoEnum(Name=@"TRAINSKILL_RET_CMD", Value=123)]
    TRAINSKILL_RET_CMD = 123,
            
    [ProtoEnum(Name=@"TRAINSKILL_RESET_POS_CMD", Value=124)]
    TRAINSKILL_RESET_POS_CMD = 124
  }


  /// <summary>
  /// User event ids run contiguously from 0 (USER_EVENT_NONE, also the C# default) to 11;
  /// GM_ADD_MONEY lacks the USER_EVENT_ prefix but sits in the same sequence at 4.
  /// </summary>
  [ProtoContract(Name=@"UserEventID")]
  public enum UserEventID
  {
            
    [ProtoEnum(Name=@"USER_EVENT_NONE", Value=0)]
    USER_EVENT_NONE = 0,
            
    [ProtoEnum(Name=@"USER_EVENT_MATCH", Value=1)]
    USER_EVENT_MATCH = 1,
            
    [ProtoEnum(Name=@"USER_EVENT_QUALIFY", Value=2)]
    USER_EVENT_QUALIFY = 2,
            
    [ProtoEnum(Name=@"USER_EVENT_FREE", Value=3)]
    USER_EVENT_FREE = 3,
            
    [ProtoEnum(Name=@"GM_ADD_MONEY", Value=4)]
    GM_ADD_MONEY = 4,
            
    [ProtoEnum(Name=@"USER_EVENT_RENEW", Value=5)]
    USER_EVENT_RENEW = 5,
            
    [ProtoEnum(Name=@"USER_EVENT_SHOP", Value=6)]
    USER_EVENT_SHOP = 6,
            
    [ProtoEnum(Name=@"USER_EVENT_BUY_COSTUME_ABLITY", Value=7)]
    USER_EVENT_BUY_COSTUME_ABLITY = 7,
            
    [ProtoEnum(Name=@"USER_EVENT_SKILL_SPEED", Value=8)]
    USER_EVENT_SKILL_SPEED = 8,
            
    [ProtoEnum(Name=@"USER_EVENT_GET_MAIL", Value=9)]
    USER_EVENT_GET_MAIL = 9,
            
    [ProtoEnum(Name=@"USER_EVENT_CHAT", Value=10)]
    USER_EVENT_CHAT = 10,
            
    [ProtoEnum(Name=@"USER_EVENT_BOX_SPEED", Value=11)]
    USER_EVENT_BOX_SPEED = 11
  }

  /// <summary>
  /// After PRO_NONE = 0 every profession is a distinct power of two (1, 2, 4 up to 64), so several
  /// can be OR'ed into one value and tested with AND: PRO_PF | PRO_SF is 6, and 6 &amp; PRO_SF is
  /// 4, non-zero. No [Flags] attribute is declared, so ToString on 6 gives "6", not member names.
  /// </summary>
  [ProtoContract(Name=@"UserProfession")]
  public enum UserProfession
  {
            
    [ProtoEnum(Name=@"PRO_NONE", Value=0)]
    PRO_NONE = 0,
            
    [ProtoEnum(Name=@"PRO_C", Value=1)]
    PRO_C = 1,
            
    [ProtoEnum(Name=@"PRO_PF", Value=2)]
    PRO_PF = 2,
            
    [ProtoEnum(Name=@"PRO_SF", Value=4)]
    PRO_SF = 4,
            
    [ProtoEnum(Name=@"PRO_SG", Value=8)]
    PRO_SG = 8,
            
    [ProtoEnum(Name=@"PRO_PG", Value=16)]
    PRO_PG = 16,
            
    /// <summary>
    /// PRO_F (32) and PRO_G (64) are bits of their own, not the OR of narrower positions.
    /// </summary>
    [ProtoEnum(Name=@"PRO_F", Value=32)]
    PRO_F = 32,
            
    [ProtoEnum(Name=@"PRO_G", Value=64)]
    PRO_G = 64
  }
}
