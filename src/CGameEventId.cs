/*
 * Makes each of these enum names an alias of CGameEventId, so they share its members and values;
 * an event raised under one name reaches handlers registered under any other, since CGameEvent
 * keeps only the integer.
 */
global using CGameEventId = CGameEvent.CGameEventId;
global using CEventType = CGameEvent.CGameEventId;
global using EGameEvent = CGameEvent.CGameEventId;
global using EGameEventID = CGameEvent.CGameEventId;
global using EMatchActionEvent = CGameEvent.CGameEventId;
global using enGameEventID = CGameEvent.CGameEventId;
global using EventId = CGameEvent.CGameEventId;
global using GAME_EVENT_ID = CGameEvent.CGameEventId;
global using GameEvent = CGameEvent.CGameEventId;
global using GameEventEnum = CGameEvent.CGameEventId;
global using GameEventID = CGameEvent.CGameEventId;
global using GameEventId = CGameEvent.CGameEventId;
global using GameEventType = CGameEvent.CGameEventId;
global using ScoreEvent = CGameEvent.CGameEventId;

public partial class CGameEvent
{
    /// <summary>
    /// Every game event id; the other event enum names are aliases of this one. A name raised
    /// with the parameters that another name's handler reads is that same event and shares its
    /// value. 32 (after a tip-out) and 36 (after an intercept) are raised as plain numbers.
    /// </summary>
    public enum CGameEventId
    {
        /// <summary>
        /// Counting starts at 1, so no name has the value 0; each member without a value is one
        /// more than the member written above it, alias or not.
        /// </summary>
        eGameEvent_Scene_LoadEnd = 1,
        eGameEvent_ReseFollowCamera,
        eGameEvent_Character_HitRim,
        /// <summary>
        /// Takes its target's value, 3; the next member counts on from here, so
        /// EAPPLY_BASKETBALL_SHADOW is 4.
        /// </summary>
        EVT_HIT_RIM = eGameEvent_Character_HitRim,

        EAPPLY_BASKETBALL_SHADOW,
        Event_LogicShow_ReboundArea = EAPPLY_BASKETBALL_SHADOW,
        EAPPLY_BLOCK_SUCCESS,
        EVT_BLOCKSUCCESS_ANIM = EAPPLY_BLOCK_SUCCESS,
        EVT_GAME_END_VICTORY,
        EVT_GAME_END_FAIL,
        EVT_PLAY_PARTICAL,
        Event_PlayOnceEffect = EVT_PLAY_PARTICAL,
        EVT_PLAY_PARTICAL_LOOP,
        Event_PlayLoopEffect = EVT_PLAY_PARTICAL_LOOP,
        EVT_PLAY_THROWBALL_EFFECT,
        SHOW_LOSEEBALL_EFFECT = EVT_PLAY_THROWBALL_EFFECT,
        EVT_PLAY_BUTTON_PRESS,
        Event_PickPopEffect = EVT_PLAY_BUTTON_PRESS,
        EVT_PLAY_BUTTON_MEDIUM,
        Event_PassEffect = EVT_PLAY_BUTTON_MEDIUM,
        EVT_PLAY_BUTTON_SMALL,
        Event_PickEffect = EVT_PLAY_BUTTON_SMALL,
        EVT_PLAY_HALLPANEL_BUTTON_EFFECT,
        Event_PlayUIMaskEffect = EVT_PLAY_HALLPANEL_BUTTON_EFFECT,
        EVT_PLAY_REBOUND_RANGE,
        Event_LogicShow_ReboundIcon = EVT_PLAY_REBOUND_RANGE,
        /// <summary>
        /// A third name for 15, next to EVT_PLAY_REBOUND_RANGE and Event_LogicShow_ReboundIcon;
        /// EVT_PLAY_BALL_SPARK then becomes 16.
        /// </summary>
        EVT_HIDE_REBOUND_AREA = EVT_PLAY_REBOUND_RANGE,
        EVT_PLAY_BALL_SPARK,
        EVT_PLAY_DISCONNECT_EFFECT,
        Event_SetCharDcStatus = EVT_PLAY_DISCONNECT_EFFECT,
        EVT_TOGROUND_EFFECT,
        EVT_CATCHBALL_EFFECT,
        ON_CATCH_BALL = EVT_CATCHBALL_EFFECT,
        EVT_TOHIT_EFFECT,
        Event_Collision_Content_Fly_Ball = EVT_TOHIT_EFFECT,
        EVT_LAYUP_EFFECT,
        EVT_DUNK_SUCCESS_1_EFFECT,
        EVT_REBOUND_SUCCESS_C_EFFECT,

        /// <summary>
        /// This is 24; the match events below it count up to 31.
        /// </summary>
        EVT_PLAYBACK,
        Event_CameraPlayBack = EVT_PLAYBACK,
        EVT_ATTACK_OUTTIME,
        EVT_NO_BRINGOUT3LINE_FIGURE,
        EVT_PRESUM_MATCH,
        EVT_REBOUNDBALL,
        EVT_REBOUNDBALL_BY_LUCKY_DUDE,
        EVT_SHOULDPLAYBGM,
        EVT_SHOW_ADDTIONMOVIE_BG,
        /// <summary>
        /// Fixed at 33, as the members above end at 31; adding a member without a value above would
        /// push EVT_SHOW_ADDTIONMOVIE_BG to 32, the number raised as plain 32.
        /// </summary>
        EVT_REBOUNDBALL_BYME_ANIM = 33,
        EVT_REBOUNDBALL_BYENEMY_ANIM,
        Event_MatchEnd,
        /// <summary>
        /// Fixed at 37, after Event_MatchEnd at 35; the voice and sound events run on to
        /// Event_PlayBuzzerBeater at 44.
        /// </summary>
        Event_PlayChacarterVoice1 = 37,
        Event_PlayChacarterVoice2,
        Event_PlayChacarterVoice3,
        Event_PlayChacarterVoice4,
        Event_PlayLike,
        Event_PlayUISound,
        Event_PlayGuideSound,
        Event_PlayBuzzerBeater,

        /// <summary>
        /// Fixed at 45; all six names below are the same trail event.
        /// </summary>
        EVT_PLAY_BALLTRAIL_EFFECT = 45,
        LogicShow_BasketballTrail = EVT_PLAY_BALLTRAIL_EFFECT,
        ShowBallTrail = EVT_PLAY_BALLTRAIL_EFFECT,
        Skill_UIShowTrail = EVT_PLAY_BALLTRAIL_EFFECT,
        CMD_BackDriveInSG = EVT_PLAY_BALLTRAIL_EFFECT,
        EVENT_ADD_TRAIL = EVT_PLAY_BALLTRAIL_EFFECT,
        GE_TRAIL_RESET_CAMERA = EVT_PLAY_BALLTRAIL_EFFECT,

        /// <summary>
        /// Counts on from the trail aliases, so this is 46, and JS_Angle ends at 64.
        /// </summary>
        Event_PlayHurryUp,
        ME_PlayCV_Easy,
        ME_PlayCV_Careful,
        PlayCountDownSFX,
        PlayGoSFX,
        Event_BallLinkParent,
        Event_LogicShow_Replay,
        SHOW_BALL_FADEOUT,
        StealAnim_End,
        EVENT_TREMBLING_FAULT,
        EVENT_ALLEYOOP_CALLHEAD,
        EVENT_CATCHPASS_SUCCESS,
        BasketBallTouchGround,
        Aim_Finish_Use_For_GuidePoint_BackGround,
        SHOOT_FAKE_END,
        GOAL_SHOOT_START,
        MY_FORCE_CHANGE_POS,
        JS_Center,
        JS_Angle,

        /// <summary>
        /// Fixed at 80, leaving 65 to 79 unused; ANIM_KEY_EVT shares the value.
        /// </summary>
        EVT_ANIM_LOGIC = 80,
        ANIM_KEY_EVT = EVT_ANIM_LOGIC,
    }
}
