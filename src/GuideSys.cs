/*
 * Runs the training-ground tutorial: SysUpdate acts only outside play state with guidance on,
 * fetches the local character and advances a step machine picked by mCurrentGuildType. Progress
 * goes to Lua through lazily resolved BridgingClass functions, mainly ShowNextStep with a step
 * number and ShowTrainSkillOver via NoticeStateOver for skill drills. The Move and LayUp guides
 * place looping ring and arrow effects, steer the joystick hint toward them and remove them with
 * ClearTargetPosition. Guide state sits in public fields such as mCurrentGuildType, mCurrentStep,
 * HasRetSet and HasShowTips, which other code can write to start or reset a guide.
 */
using Data;
using Mono.Xml;
using System.Security;
using SLua;
using UnityEngine;

/// <summary>
/// A game system obtained through CGameRoot. SysUpdate is its per-frame entry, and its public
/// methods and fields let callers place markers or choose the guide to run.
/// </summary>
public class GuideSys : CGameSystem
{
    /// <summary>
    /// Resource path of the looping ground ring. Both placing methods play it at m_target_pos at
    /// half scale.
    /// </summary>
    const string MoveTargeEffectName = "Effect/MatchGuide/NewguideCircle_Yellow";

    /// <summary>
    /// Resource path of the looping arrow, played at m_arrow_pos at unit scale and paired with the
    /// ring.
    /// </summary>
    const string ArrowEffectName = "Effect/MatchGuide/Arrow_Yellow";
    /// <summary>
    /// Current ground target. The placing methods set its y to 0.02. The Move case measures the
    /// character's distance to it, and both Move and LayUp aim the joystick hint at it.
    /// </summary>
    private Vector3 m_target_pos = Vector3.zero;
    /// <summary>
    /// Arrow position, with the same x and z as the target but y 1.32, so the arrow sits above the
    /// ring.
    /// </summary>
    private Vector3 m_arrow_pos = Vector3.zero;
    /// <summary>
    /// Local character, read again at the start of every guided SysUpdate frame.
    /// </summary>
    private Character me = null;
    private Character mteamate = null;
    /// <summary>
    /// Step counter whose meaning depends on the guide. Move uses it to pick one of four targets
    /// and counts up to 4, while Shoot and Pass use only 0 and 1. These three guides reset it to 0
    /// when they finish.
    /// </summary>
    public int mCurrentStep = 0;

    /// <summary>
    /// Selects the SysUpdate case. Finished guides set it to GuideType.None, which has no case of
    /// its own and falls to the empty default.
    /// </summary>
    public GuideType mCurrentGuildType;

    /// <summary>
    /// In Move, false means the next frame must place the next target. In LayUp, false means the
    /// goal effect has not been spawned yet.
    /// </summary>
    public bool HasRetSet = false;

    /// <summary>
    /// EffectSys cache, fetched lazily from CGameRoot by each method that needs it.
    /// </summary>
    private EffectSys effect = null;

    /// <summary>
    /// Handle of the looping ring effect, or of the LayUp goal effect; it is null when nothing is
    /// shown. The placing methods spawn new effects only while both handles are null.
    /// </summary>
    private GameObject mMoveTargetPos;
    /// <summary>
    /// Handle of the looping arrow, cleared together with the ring in ClearTargetPosition.
    /// </summary>
    private GameObject mArrowTarget;
    /// <summary>
    /// Last joystick direction sent to Lua, so the hint is pushed only when the direction changes.
    /// </summary>
    private KeyCodeType fake_key;
    /// <summary>
    /// One-shot latch. Pass sets it once the character holds the ball, CrossOver treats it as a
    /// request to show step 1, and LayUp uses it so the step 1 prompt appears only once.
    /// </summary>
    public bool HasShowTips = false;
    public bool HasSendRestCMD = false;
    #region LuaBridging
    private LuaFunction _UpdateStepFunc = null;
    /// <summary>
    /// Each bridging property resolves its Lua function by name on first read and caches it. A null
    /// result is looked up again on the next read, and callers check for null before calling.
    /// </summary>
    public LuaFunction UpdateStepFunc
    {
        get
        {
            if (_UpdateStepFunc == null)
                _UpdateStepFunc = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.UpdateStepFunc");
            return _UpdateStepFunc;
        }
    }

    private LuaFunction _ShowNextStepFunc = null;
    /// <summary>
    /// Advances the tutorial UI. SysUpdate passes 1 or 2, except Steal, which calls it with no
    /// argument.
    /// </summary>
    public LuaFunction ShowNextStepFunc
    {
        get
        {
            if (_ShowNextStepFunc == null)
                _ShowNextStepFunc = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.ShowNextStep");
            return _ShowNextStepFunc;
        }
    }

    private LuaFunction _ResetGuide = null;
    /// <summary>
    /// Lua hook named ResetGuide, resolved with the same lazy lookup.
    /// </summary>
    public LuaFunction ResetGuide
    {
        get
        {
            if (_ResetGuide == null)
                _ResetGuide = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.ResetGuide");
            return _ResetGuide;
        }
    }

    /// <summary>
    /// Timestamps in realtimeSinceStartup seconds, used only by the GROUNDSAVE case to hold a short
    /// window open after a catch move.
    /// </summary>
    private float mCurrentTime = 0;
    private float mLastTime = 0;

    private LuaFunction _UpdateTrainStep = null;
    /// <summary>
    /// Lazy lookup of the Lua UpdateTrainStep hook, following the same pattern as above.
    /// </summary>
    public LuaFunction UpdateTrainStep
    {
        get
        {
            if (_UpdateTrainStep == null)
                _UpdateTrainStep = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.UpdateTrainStep");
            return _UpdateTrainStep;
        }
    }

    private LuaFunction _UpdateJoystickDir = null;
    /// <summary>
    /// Resolves the Lua function ShowJoystickIconDir. SysUpdate passes a KeyCodeType value cast to
    /// int, or the fixed value 24 when Move or LayUp finishes.
    /// </summary>
    public LuaFunction UpdateJoystickDir
    {
        get
        {
            if (_UpdateJoystickDir == null)
                _UpdateJoystickDir = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.ShowJoystickIconDir");
            return _UpdateJoystickDir;
        }
    }

    private LuaFunction _ShowTrainSkillOver = null;
    /// <summary>
    /// Reports a finished skill drill to Lua. Only NoticeStateOver calls it.
    /// </summary>
    public LuaFunction ShowTrainSkillOver
    {
        get
        {
            if (_ShowTrainSkillOver == null)
                _ShowTrainSkillOver = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.ShowTrainSkillOver");
            return _ShowTrainSkillOver;
        }
    }
    #endregion
    private static GuideSys _Instance;
    /// <summary>
    /// Resolves the system from CGameRoot on first use and caches it. If the lookup returns null,
    /// it is tried again on the next read.
    /// </summary>
    public static GuideSys Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = CGameRoot.GetGameSystem<GuideSys>();
            }
            return _Instance;
        }
    }

    /// <summary>
    /// 引导投篮的目标位置
    /// </summary>
    public void SetTargetPosition()
    {

        // Chooses the target from mCurrentStep: steps 0 to 3 give the x,z corners (6,8), (10,8),
        // (6,5) and (10,5). Any other step leaves the last positions unchanged. The Move guide
        // calls this before it increments the step.
        if(mCurrentStep == 0)
        {
            m_target_pos.x = 6f;
            m_target_pos.y = 0.02f;
            m_target_pos.z = 8f;

            m_arrow_pos.x = 6f;
            m_arrow_pos.y = 1.32f;
            m_arrow_pos.z = 8f;
        }
        else if(mCurrentStep == 1)
        {
            m_target_pos.x = 10f;
            m_target_pos.y = 0.02f;
            m_target_pos.z = 8f;

            m_arrow_pos.x = 10f;
            m_arrow_pos.y = 1.32f;
            m_arrow_pos.z = 8f;
        }
        else if (mCurrentStep == 2)
        {
            m_target_pos.x = 6f;
            m_target_pos.y = 0.02f;
            m_target_pos.z = 5f;

            m_arrow_pos.x = 6f;
            m_arrow_pos.y = 1.32f;
            m_arrow_pos.z = 5f;
        }
        else if (mCurrentStep == 3)
        {
            m_target_pos.x = 10f;
            m_target_pos.y = 0.02f;
            m_target_pos.z = 5f;

            m_arrow_pos.x = 10f;
            m_arrow_pos.y = 1.32f;
            m_arrow_pos.z = 5f;
        }
             
        // 范围内画个圈
        if (effect == null)
        {
            effect = CGameRoot.GetGameSystem<EffectSys>();
        }

        // New effects are spawned only while neither handle exists. Otherwise the existing ring
        // and arrow are moved, so one pair is reused across all four Move targets.
        if (effect != null && mMoveTargetPos == null && mArrowTarget == null)
        {
            mMoveTargetPos = effect.PlayEffectLoop(MoveTargeEffectName, null, m_target_pos, Quaternion.identity, new Vector3(0.5f,0.5f,0.5f));
            mArrowTarget = effect.PlayEffectLoop(ArrowEffectName, null, m_arrow_pos, Quaternion.identity, Vector3.one);
        }
        else
        {
            mMoveTargetPos.transform.position = m_target_pos;
            mArrowTarget.transform.position = m_arrow_pos;
        }
    }

    public void SetReboundTargetPosition()
    {
        // Places the target on the rim's x and 2 units below the rim's z, with the same ring and
        // arrow heights as SetTargetPosition. Example: a rim at (8, 3, 10) gives a ring at (8,
        // 0.02, 8) and an arrow at (8, 1.32, 8).
        m_target_pos.x = Basketery.Instance.GetRimPositon().x;
        m_target_pos.y = 0.02f;
        m_target_pos.z = Basketery.Instance.GetRimPositon().z - 2f;

        m_arrow_pos.x = Basketery.Instance.GetRimPositon().x;
        m_arrow_pos.y = 1.32f;
        m_arrow_pos.z = Basketery.Instance.GetRimPositon().z - 2f;
        // 范围内画个圈
        if (effect == null)
        {
            effect = CGameRoot.GetGameSystem<EffectSys>();
        }

        // Same spawn-or-move rule as in SetTargetPosition.
        if (effect != null && mMoveTargetPos == null && mArrowTarget == null)
        {
            mMoveTargetPos = effect.PlayEffectLoop(MoveTargeEffectName, null, m_target_pos, Quaternion.identity, new Vector3(0.5f, 0.5f, 0.5f));
            mArrowTarget = effect.PlayEffectLoop(ArrowEffectName, null, m_arrow_pos, Quaternion.identity, Vector3.one);
        }
        else
        {
            mMoveTargetPos.transform.position = m_target_pos;
            mArrowTarget.transform.position = m_arrow_pos;
        }
    }

    /// <summary>
    /// Destroys whichever marker effects exist and nulls their handles, so the next placing call
    /// spawns fresh effects instead of moving old ones.
    /// </summary>
    public void ClearTargetPosition()
    {
        if (effect == null)
        {
            effect = CGameRoot.GetGameSystem<EffectSys>();
        }

        if (mMoveTargetPos != null)
        {
            effect.DestroyEffect(mMoveTargetPos, true);
            mMoveTargetPos = null;
        }

        if (mArrowTarget != null)
        {
            effect.DestroyEffect(mArrowTarget, true);
            mArrowTarget = null;
        }
    }


    public bool HasInitQE = false;
    /// <summary>
    /// Per-frame guide logic. Each case polls the character's ball possession, its state mCurState
    /// or its skill subtype mCurStateType. When the goal is met, it reports to Lua, plays a guide
    /// sound for the basic guides, and usually sets mCurrentGuildType to None to stop.
    /// </summary>
    public override void SysUpdate()
    {
        // 在训练场，而且指导开启的情况
        if (!ApplicationHelper.CurrentPlayState && ApplicationHelper.GuideState)
        {
            // 是当前用户操作时，才开始走下面的流程
            me = SingletonO<CharManager>.Instance.GetMyCharacter();
            // Without a local character, no guide logic runs this frame.
            if (me == null)
            {
                return;
            }
            if (effect == null)
            {
                effect = CGameRoot.GetGameSystem<EffectSys>();
            }
            switch (mCurrentGuildType)
            {
                // Move guide: visit four targets in order.
                case GuideType.Move:

                    // 添加目标点
                    if (!HasRetSet)
                    {
                        // Placing uses the current step and then increments it, so after step 0's
                        // target is placed mCurrentStep is 1.
                        HasRetSet = true;
                        SetTargetPosition();
                        mCurrentStep++;
                    }

                    if (mMoveTargetPos != null)
                    {
                        // 3D distance from the character position mVecPos to the ring, height
                        // included.
                        float dis = Vector3.Distance(me.mVecPos, m_target_pos);

                        // Within 1 unit, the branch depends on the counter. After step 3's target
                        // the counter is 4, so the guide ends; otherwise HasRetSet is cleared so
                        // the next frame places the next target. Trace: targets placed at steps 0,
                        // 1, 2 and 3 leave the counter at 1, 2, 3 and 4, so only reaching the
                        // fourth target finishes.
                        if (dis <= 1f)
                        {
                            if (mCurrentStep > 3)
                            {
                                HasRetSet = true;
                                ClearTargetPosition();
                                // Resetting to 0 lets a later Move guide start again from the
                                // first target.
                                mCurrentStep = 0;
                                if (ShowNextStepFunc != null)
                                {
                                    ShowNextStepFunc.call(1);
                                }
                                mCurrentGuildType = GuideType.None;
                                if (UpdateJoystickDir != null)
                                {
                                    UpdateJoystickDir.call(24);
                                }
                                GameSysManager.PlayGuideSound(10002);
                            }
                            else
                            {
                                HasRetSet = false;
                            }
                        }
                        else
                        {
                            KeyCodeType type = KeyCodeType.JS_CENTER;
                            // Out of range: convert the direction from the character to the target
                            // into a joystick key code. The JS_CENTER initial value is overwritten
                            // at once.
                            type = SimpleAI.AIUtil.GetKeyCodeTypeByPos(me.mVecPos, m_target_pos, false);

                            // Only values strictly between KEYCODE_INVALID and JS_CENTER are sent,
                            // and only when they differ from the last one sent, so the Lua hint is
                            // not called every frame.
                            if (fake_key != type && type < KeyCodeType.JS_CENTER && type > KeyCodeType.KEYCODE_INVALID)
                            {
                                if (UpdateJoystickDir != null)
                                {
                                    UpdateJoystickDir.call((int)type);
                                }
                                fake_key = type;
                            }
                        }

                    }
                    break;
                // Shoot guide: step 0 waits for the character to hold the ball and shows prompt 1;
                // step 1 waits for a shot.
                case GuideType.Shoot:
                    
                    if (mCurrentStep == 0)
                    {
                        if (me.hasBall)
                        {
                            if (ShowNextStepFunc != null)
                            {
                                ShowNextStepFunc.call(1);
                            }
                            mCurrentStep = 1;
                        }
                    }
                    else if (mCurrentStep == 1 )
                    {
                       
                        // Requires STATE_SHOOT with IsFakeShoot false, so a state flagged as fake
                        // does not complete the guide.
                        if (me.mCurState == Cmd.CHARACTER_STATE.STATE_SHOOT && !me.IsFakeShoot)
                        {
                            if (ShowNextStepFunc != null)
                            {
                                ShowNextStepFunc.call(2);
                            }
                            mCurrentGuildType = GuideType.None;
                            mCurrentStep = 0;
                            GameSysManager.PlayGuideSound(10004);
                        }
                    }
                    break;
                case GuideType.Pass:
                    // Pass guide: HasShowTips latches once the ball is held and stays set after
                    // the ball leaves, so losing the ball does not undo step 1.
                    if (me.hasBall)
                    {
                        HasShowTips = true;
                    }

                    if (HasShowTips)
                    {
                        if (mCurrentStep == 0)
                        {
                            // On the first frame the latch is set, step 0 moves to 1 and shows
                            // prompt 1 once.
                            mCurrentStep = 1;
                            if (ShowNextStepFunc != null)
                            {
                                ShowNextStepFunc.call(1);
                            }
                        }
                        // 开始向队友传球的话，结束本次指导。
                        else if (mCurrentStep == 1)
                        {
                            // Completes when the character enters STATE_PASSOUT. All Pass state,
                            // HasShowTips included, is cleared so the guide can run again.
                            if (me.mCurState == Cmd.CHARACTER_STATE.STATE_PASSOUT)
                            {
                                if (ShowNextStepFunc != null)
                                {
                                    ShowNextStepFunc.call(2);
                                }
                                mCurrentGuildType = GuideType.None;
                                mCurrentStep = 0;
                                mteamate = null;
                                HasShowTips = false;
                                GameSysManager.PlayGuideSound(10008);
                            }
                        }
                    }
                    break;
                case GuideType.CrossOver:

                    // CrossOver guide: when HasShowTips is set, prompt 1 is shown once and the
                    // flag is cleared. The guide completes on entering STATE_DIRVEIN without
                    // resetting mCurrentStep.
                    if (HasShowTips)
                    {
                        if (ShowNextStepFunc != null)
                        {
                            ShowNextStepFunc.call(1);
                        }
                        HasShowTips = false;
                    }

                    if (me.mCurState == Cmd.CHARACTER_STATE.STATE_DIRVEIN)
                    {
                        if (ShowNextStepFunc != null)
                        {
                            ShowNextStepFunc.call(2);
                        }
                        mCurrentGuildType = GuideType.None;
                        GameSysManager.PlayGuideSound(10010);
                    }
                    break;
                case GuideType.Steal:
                    // Steal guide ends as soon as the character holds the ball.
                    if (me.hasBall)
                    {
                        if (ShowNextStepFunc != null)
                        {
                            ShowNextStepFunc.call();
                        }
                        mCurrentGuildType = GuideType.None;
                    }
                    break;
                case GuideType.Rebound:
                    // Rebound drill: needs the ball in hand while in STATE_REBOUND. The guide type
                    // is left set, as in the skill drills below.
                    if (me.hasBall && me.mCurState == Cmd.CHARACTER_STATE.STATE_REBOUND)
                    {
                        NoticeStateOver();
                    }
                    break;
                // Reblock has no completion check here.
                case GuideType.Reblock:
                    break;
                // Lay-up guide: spawns a goal effect once, prompts when near it, steers the
                // joystick toward it, and finishes on any dunk or lay-up.
                case GuideType.LayUp:

                        // 添加目标点
                        if (!HasRetSet)
                        {
                            HasRetSet = true;
                            m_target_pos.x = 8f;
                            m_target_pos.y = 0f;
                            m_target_pos.z = 9.4f;
                            // Spawned through EffectSys.Instance and stored in mMoveTargetPos, so
                            // ClearTargetPosition removes it at the finish. No arrow is created.
                            mMoveTargetPos = EffectSys.Instance.PlayEffectLoop("Effect/MatchGuide/Scene_Half",
                              null, m_target_pos, Quaternion.identity, Vector3.one);
                        }
                        // Horizontal distance only, ignoring height, with a strict limit of 2,
                        // unlike the 1-unit 3D check in Move.
                        float dis2 = SimpleAI.AIUtil.GetDistanceXZ(me.mVecPos, m_target_pos);
                        if (dis2 < 2)
                        {
                            if (!HasShowTips)
                            {
                                HasShowTips = true;
                                if (ShowNextStepFunc != null)
                                {
                                    ShowNextStepFunc.call(1);
                                }
                            }
                                
                        }
                        // Same change-only joystick hint as in Move. It runs every frame of this
                        // guide, whether or not the character is near the goal.
                        KeyCodeType type2 = KeyCodeType.KEYCODE_INVALID;
                        type2 = SimpleAI.AIUtil.GetKeyCodeTypeByPos(me.mVecPos, m_target_pos, false);
                        if (fake_key != type2 && type2 < KeyCodeType.JS_CENTER && type2 > KeyCodeType.KEYCODE_INVALID)
                        {
                            if (UpdateJoystickDir != null)
                            {
                                UpdateJoystickDir.call((int)type2);
                            }
                            fake_key = type2;
                        }
                      
                        // Finishing does not depend on reaching the goal effect: any STATE_DUNK or
                        // STATE_LAYUP ends the guide. HasRetSet and HasShowTips stay true
                        // afterward.
                        if (me.mCurState == Cmd.CHARACTER_STATE.STATE_DUNK || me.mCurState == Cmd.CHARACTER_STATE.STATE_LAYUP)
                        {
                            if (ShowNextStepFunc != null)
                            {
                                ShowNextStepFunc.call(2);
                            }
                            mCurrentGuildType = GuideType.None;
                            if (UpdateJoystickDir != null)
                            {
                                UpdateJoystickDir.call(24);
                            }
                            ClearTargetPosition();
                            GameSysManager.PlayGuideSound(10006);
                        }
                    
                    break;
                // From here on, skill drills compare the skill subtype mCurStateType with a set of
                // values and call NoticeStateOver. They leave mCurrentGuildType unchanged, so
                // NoticeStateOver runs again on each frame the matching subtype persists.
                case GuideType.HOOKSHOOT:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.ShootHook)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.DOUBLECLUTCHSHOOT:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpKobeLRHandFarCFRL
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpKobeLRHandFarCFLR
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpKobeLRHandFarG
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpKobeLRHandNearCFLR
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpKobeLRHandNearCFRL
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpKobeLRHandNearG)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.TIPSHOT:
                    if (me.mCurState == Cmd.CHARACTER_STATE.STATE_TIPIN)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.VIGOROUSLYDRIBBLINGBREAKTHROUGH:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInPowerLeftFakeLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInPowerLeftFakeRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInPowerRightFakeLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInPowerRightFakeRight)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.FILLTHEAIRBUTTON:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.ReboundTipInDunk
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.ReboundTipInDunkC
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.ReboundTipInDunkPowerHand)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.ACTUALSITUATIONTURNED:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.ShootFakeAroundFarLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.ShootFakeAroundFarRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.ShootFakeAroundNearLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.ShootFakeAroundNearRight)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.BREAKTHROUGHTHEFAKEACTION:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInLeftFakeRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInLeftFakeBack
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInRightFakeLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInRightFakeBack
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInFakeSwap2LeftRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInFakeSwap2LeftBack
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInFakeSwap2RightLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInFakeSwap2RightBack)
                    {
                        NoticeStateOver();
                    }
                    break;
                // Free and fancy dunk drills share one list of dunk subtypes.
                case GuideType.FREEDUNK:
                case GuideType.FANCYDUNK:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.DunkKobeStyle
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DunkDoubleHand
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DunkNegative
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DunkWindmill
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DunkTomahawk
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DunkJayStyle
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DunkSideways
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.Dunk360Degree
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DunkFinished
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DunkStrongPower
                        ||me.mCurStateType == Cmd.CharSkillTypeEnum.DunkBackChangeHand
                        ||me.mCurStateType == Cmd.CharSkillTypeEnum.DunkNearForward)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.BACKTHECIC:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.ShootMidFadeway)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.DRIBBLINGBACK:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInBackVictory)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.RETREATDRIBBLING:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInFakeSwap2LeftRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInFakeSwap2LeftRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInFakeSwap2RightLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInFakeSwap2RightRihgt
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInLeftFakeLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInLeftFakeRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInPowerDirbbleLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInPowerDirbbleRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInPowerLeftFakeLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInPowerLeftFakeRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInPowerRightFakeLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInPowerRightFakeRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInRightFakeLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInRightFakeRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInSwap2Left
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInSwap2Right
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInURTurnFarLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInURTurnFarRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInURTurnNearLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInURTurnNearRight)
                    {
                        // Besides a matching dribble subtype, the previous state mPerState must be
                        // STATE_CROSSOVER.
                        if (me.mPerState == Cmd.CHARACTER_STATE.STATE_CROSSOVER)
                        {
                            NoticeStateOver();
                        }
                    }
                    break;
                case GuideType.DRIVINGLAYUP:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpAfterDirveIn)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.BACKTHREEPOINTS:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.Shoot3PTFadeway)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.ARBITRARYLAYUP:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpNormalMiddleCF
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpNormalMiddleG
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpKobeLRHandNearG
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpKobeLRHandFarG
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpKobeLRHandNearCFLR
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpKobeLRHandNearCFRL
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpKobeLRHandFarCFLR
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpKobeLRHandFarCFRL
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpFreeSFMiddle)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.FANCYLAYUP:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.LayUpFreeSFMiddle)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.FANCYCROSSOVER:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInSwap2Left
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInSwap2Right)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.FANCYSHOOTING:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.ShootKobeBack3Point)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.SUPERDRIBBLINGBREAKTHROUGH:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInLeftFakeLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInRightFakeRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInFakeSwap2LeftLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.DirveInFakeSwap2RightRihgt)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.INTERIORPOINTSTHEBALL:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.ReboundJumpAgain)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.GROUNDSAVE:
                    // Ground-save drill: a catch move opens a 0.2 s window, renewed each frame
                    // while the ball is not held, and the drill completes once the ball is held
                    // inside it. Trace: at rest both stamps are 0, so at time 40 the gap is 40 and
                    // nothing happens. A Pounce at 50 sets both to 50 and the gap is 0. Each
                    // following frame less than 0.2 s apart refreshes the stamps until hasBall
                    // triggers NoticeStateOver.
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.CatchBallPounce
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.CatchBallGlide
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.CatchBallRoll)
                    {
                        mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                    }
               
                    mCurrentTime = Time.realtimeSinceStartup;
                    
                    if(Mathf.Abs(mCurrentTime - mLastTime) < 0.2f)
                    {
                        if (me.hasBall)
                        {
                            NoticeStateOver();
                            // Zeroing both stamps closes the window, because the next gap equals
                            // the full elapsed realtime.
                            mCurrentTime = mLastTime = 0;
                        }
                        else
                        {
                            mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                        }
                    }
                    break;
                case GuideType.AFTERPASSING:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.PassFrontDirveInLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassBackDirveInLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassLeftDirveInLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassRightDirveInLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassFrontDirveInRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassBackDirveInRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassLeftDirveInRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassRightDirveInRight
                        )
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.FAKEACTION:
                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.PassFakeLayupNearFront
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassFakeLayupNearBack
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassFakeLayupNearLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassFakeLayupNearRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassFakeLayupFarFront
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassFakeLayupFarBack
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassFakeLayupFarLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassFakeLayupFarRight)
                    {
                        NoticeStateOver();
                    }
                    break;
                case GuideType.MOVEMENTINPASSING:
                    // InitPassQEInfo runs only the first time this guide ticks. HasInitQE is
                    // public and is not cleared in this class.
                    if (!HasInitQE)
                    {
                        HasInitQE = true;

                        SingletonO<CharManager>.Instance.InitPassQEInfo();
                    }

                    if (me.mCurStateType == Cmd.CharSkillTypeEnum.PassKobeMoveFront
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassKobeMoveLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassKobeMoveRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassKobeMoveBack
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassKobeMoveHighFront
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassKobeMoveHighLeft
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassKobeMoveHighRight
                        || me.mCurStateType == Cmd.CharSkillTypeEnum.PassKobeMoveHighBack)
                    {
                        // Clearing HasSet first makes NoticeStateOver report even if an earlier
                        // call left the guard set.
                        HasSet = false;
                        NoticeStateOver();
                    }
                    break;
                case GuideType.CrossOverTrain:
                    break;
                default:
                    break;
            }
        }

    }
    /// <summary>
    /// Guard for NoticeStateOver. It stays true only when the Lua ShowTrainSkillOver hook could not
    /// be resolved.
    /// </summary>
    private bool HasSet = false;

    /// <summary>
    /// Reports drill completion through ShowTrainSkillOver. When the hook resolves, HasSet is set
    /// and then cleared around the call, so each call reports. When it does not, HasSet stays true
    /// and later calls do nothing until the flag is cleared, as the MOVEMENTINPASSING case does.
    /// </summary>
    private void NoticeStateOver()
    {
        if (!HasSet)
        {
            HasSet = true;
            if (ShowTrainSkillOver != null)
            {
                ShowTrainSkillOver.call();
                HasSet = false;
            }
        }
    }
}
