/// <summary>
/// A character's part in play. With no attacking team Character.mFSMPlay gives FSM_NO, which the
/// callers also test as 0, FSM_PLAY_NONE, FSM_PLAY_NORMAL (rebound) and STATE_PLAY (tip-off).
/// </summary>
public enum FSM_PLAY
{
    FSM_NO = 0,
    FSM_PLAY_NONE = FSM_NO,
    FSM_PLAY_NORMAL = FSM_NO,
    STATE_PLAY = FSM_NO,
    FSM_PLAY_ATTACK,
    FSM_PLAY_OFFENCE,
    FSM_PLAY_DEFENCE,
    FSM_PLAY_UNKNOWN,
}
