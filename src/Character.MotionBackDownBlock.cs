/*
 * Drives a character's movement, facing and the back-down (post-up) and block skills. Each frame,
 * excMoveAct steps the local player 0.3 units along key or state-forced input, keeps the step
 * inside the court and clear of collisions, and, when the manager allows, sends the position to
 * the server and records it for replay; other characters just follow their server position and
 * rotation. All position and rotation changes go through a MotionHandler, which is created on
 * first use. The back-down flow runs from Event_BackDown through SendState_BackDownAnim and
 * StateFlow_BackDownStart into the per-frame StateFlow_BackDownLoop, and ends in
 * StateFlow_BackDownStop or animFinishBackDown, with the rev* handlers mirroring commands from
 * other clients. Block requests are routed by the shooter's current state to a specific block
 * handler or to a fail state, and alley-oop blocks are judged by geometry and timing.
 */
using UnityEngine;
using Cmd;
using Ghost.Utils;
using Ghost.Extensions;
using RalveRix;
using BasketBallStar;
using Ghost;
using XLua;
using ProtoBuf;
using System;
using UnityEngine.UI;


public partial class Character
{
    #region 对外接口属性设置

    /// <summary>
    /// Runs each frame while a move-capable skill is active, for example from
    /// StateFlow_BackDownLoop. The local player builds a 0.3-unit step, clamps it, applies it and
    /// may send it. Every other character is placed at mVecServerPos and turned to mfServerRotate
    /// with no smoothing of its own.
    /// </summary>
    private void excMoveAct()
    {
        Vector3 vecTemp;
        float fTemp = 0f;

        if (SingletonO<CharManager>.Instance.isMe(this.mID))
        {
            // Local input is ignored unless keys are enabled or the match allows moving after a
            // goal.
            if (!isCanGetKey && !MatchSys.Instance.isCanMoveAfterGoalIn)
                return;

            int nDirInput = 0;
            float fDirInput = 0;
            // If neither branch below sets a direction, the vector stays zero. Normalize then
            // leaves it at zero, so the target is the current position, but it is still clamped
            // and may still be sent.
            vecTemp = Vector3.zero;

            // The state-forced direction takes priority over keys. In the BackDownStopLose
            // back-down, the step is always opposite the facing, whatever key is held.
            if (excMoveOpDir(ref vecTemp))
            {
            }
            else if (IsMoveKeyDown(ref nDirInput))
            {
                // fDirInput is filled by GetMoveKeyInputDir. The overload below may replace it
                // with the basket yaw, or replace the direction with one toward the rim, before it
                // applies the rotation.
                vecTemp = GetMoveKeyInputDir(nDirInput, ref fDirInput);

                // state
                excMoveOpDir(ref fDirInput, ref vecTemp);
            }

            // The vector is flattened before normalizing so that the step length is always 0.3 on
            // the floor. For example, (3,4,0) becomes (3,0,0), then (1,0,0), and the step ends 0.3
            // units along x.
            vecTemp.y = 0f;
            vecTemp.Normalize();
            vecTemp = this.mVecPos + vecTemp * 0.3f;

            // The target is first limited to the field, then adjusted for collisions, and only
            // then applied.
            CheckMoveField(ref vecTemp);
            ProfilerSample.BeginSample("CheckMoveCollision");
            CheckMoveCollision(ref vecTemp);
            ProfilerSample.EndSample();


            this.SetMotionPos(vecTemp, false);
            {
                if (SingletonO<CharManager>.Instance.CanSendWalkMsg())
                {
                    // net
                    ProfilerSample.BeginSample("new MovePosInfoUserCmd");
                    MovePosInfoUserCmd cmd = new MovePosInfoUserCmd();
                    ProfilerSample.EndSample();
                    cmd.charid = this.mID;
                    // The sent position is a separate copy, clamped to the field again, so the
                    // value applied locally on the line above is left as it is.
                    Vector3 clientPos = vecTemp;
                    CheckMoveField(ref clientPos);
                    ProfilerSample.BeginSample("Client_SendCommand");
                    cmd.tpos = MatchTinyUtil.SendMsgPos(clientPos);
                    ProfilerSample.EndSample();
                    // The rotation is sent as whole degrees, truncated by the int cast.
                    cmd.rotate = (int)this.mfRotateAim;

                    // Every sent move takes the next value of the manager's shared counter as its
                    // index.
                    SingletonO<CharManager>.Instance.mSendCount++;
                    cmd.index = SingletonO<CharManager>.Instance.mSendCount;

                    // Client_SendCommand returns the serialized command bytes through data, and
                    // those same bytes are handed to the replay recorder.
                    byte[] data = null;
                    ProfilerSample.BeginSample("Client_SendCommand");
                    SingletonO<NetClient>.Instance.Client_SendCommand((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.MOVE_POS_INFO_USER_CMD, cmd, ref data, false);
                    ProfilerSample.EndSample();

                    ProfilerSample.BeginSample("addReplaySceneMsg");
                    ReplaySys.Instance.addReplaySceneMsg(data);
                    ProfilerSample.EndSample();
                }
            }
        }
        else
        {
            ProfilerSample.BeginSample("otherSetMotion");
            vecTemp = this.mVecServerPos;
            fTemp = this.mfServerRotate;

            this.SetMotionPos(vecTemp, false);

            this.SetMotionRotate(fTemp, false);
            ProfilerSample.EndSample();
        }
    }

    /// <summary>
    /// Returns true and writes the reverse of the facing direction only in the STATE_BACKDOWN /
    /// BackDownStopLose case. Otherwise it leaves vecOpDir unchanged and returns false, so key
    /// input is used instead.
    /// </summary>
    private bool excMoveOpDir(ref Vector3 vecOpDir)
    {
        if (m_eCurState == Cmd.CHARACTER_STATE.STATE_BACKDOWN && mCurStateType == Cmd.CharSkillTypeEnum.BackDownStopLose)//轻推防守的背框情况下，动画会有根骨骼移动
        {
            vecOpDir = -mVecDir;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Adjusts key input by state. BOXOUT keeps the key direction but faces the basket. BACKDOWN
    /// faces the basket and moves toward the rim. COLLISION moves toward the rim but keeps the key
    /// rotation. MOVE returns without rotating. Every other state applies the key rotation
    /// unchanged.
    /// </summary>
    private void excMoveOpDir(ref float fRotate, ref Vector3 vecOpDir)
    {
        if (m_eCurState == Cmd.CHARACTER_STATE.STATE_BOXOUT)
        {
            fRotate = SingletonO<Basketery>.Instance.GetYaw(mVecPos, true);
        }
        else if (m_eCurState == Cmd.CHARACTER_STATE.STATE_BACKDOWN)
        {
            fRotate = SingletonO<Basketery>.Instance.GetYaw(mVecPos, true);
            vecOpDir = mRimPos - mVecPos;
        }
        else if (m_eCurState == Cmd.CHARACTER_STATE.STATE_COLLISION)
        {
            vecOpDir = mRimPos - mVecPos;
        }
        else if (m_eCurState == Cmd.CHARACTER_STATE.STATE_MOVE)
        {
            return;
        }

        this.SetMotionRotate(fRotate, false);

    }

    /// <summary>
    /// Unlike the setters below, this does not create the motion handler, so it needs one to exist
    /// already.
    /// </summary>
    public void MoveToGround()
    {
        mMotionHander.moveToGround();
    }

    /// <summary>
    /// Creates and initializes the MotionHandler on first use. The position and rotation setters
    /// all share this lazy creation, so any of them may be called first.
    /// </summary>
    public void SetMotionPos(Vector3 targetpos, bool bForce = false)
    {
        if (this.mMotionHander == null)
        {
            this.mMotionHander = new MotionHandler();
            this.mMotionHander.init(this);
        }
        this.mMotionHander.moveTo(targetpos, bForce);
    }

    /// <summary>
    /// Converts a network MsgPos to a world vector before moving.
    /// </summary>
    public void SetMotionServerPos(MsgPos targetpos, bool bForce = false)
    {
        this.SetMotionPos(MatchTinyUtil.ReceiveServerVec(targetpos), bForce);
    }

    public void SetMotionRotate(float fDegree, bool bForce = false)
    {
        if (this.mMotionHander == null)
        {
            this.mMotionHander = new MotionHandler();
            this.mMotionHander.init(this);
        }
        this.mMotionHander.rotationTo(fDegree, bForce);
    }

    public void SetMotionRotate(Vector3 vecDegree, bool bForce = false)
    {
        if (this.mMotionHander == null)
        {
            this.mMotionHander = new MotionHandler();
            this.mMotionHander.init(this);
        }
        this.mMotionHander.rotationTo(vecDegree, bForce);
    }

    #endregion

    #region 内部实现


    #region 持球者转身参数用

    /// <summary>
    /// Resets pivot-turn data to a neutral state: direction 1 and every amount zero. pivotFoot is
    /// cleared, so InitPivotFoot looks the foot node up again next time.
    /// </summary>
    public void clearPivotParam()
    {
        this.nPivotRotateDir = 1;
        this.fPivotRotateValue = 0;
        this.fPivotRotateTheta = 0;
        this.fPivotRotateSpeed = 0;
        this.fPivotRadius = 0;
        this.toPivotCenter = Vector3.zero;
        this.startPivotFootPos = Vector3.zero;
        pivotFoot = null;
    }

    /// <summary>
    /// Looks up the left-foot bone only once, while pivotFoot is null, and caches it.
    /// </summary>
    public void InitPivotFoot()
    {
        if (pivotFoot == null)
            pivotFoot = mAvatar.mAvatarModel.FindNode("Bip001 L Foot");
    }

    /// <summary>
    /// Does nothing unless the character is in STATE_PIVOT.
    /// </summary>
    public void excActionRotate()
    {
        if (this.m_eCurState == Cmd.CHARACTER_STATE.STATE_PIVOT)
        {
            this.excPivotActionRotate();
        }
    }
    #endregion

    public void RotateToBaskateball()
    {
        this.SetMotionRotate(this.GetYawTracePos(SingletonO<BasketBall>.Instance.GetPos()), false);
    }

    public void RotateToBasketry(bool bForce = false)
    {
        this.SetMotionRotate(this.GetYawTracePos(mRimPos), bForce);
    }


    /// <summary>
    /// Passes false to GetYaw, where the back-down start and the box-out and back-down input
    /// handling pass true.
    /// </summary>
    public void RotateToBackBasketry(bool bForce = false)
    {
        this.SetMotionRotate(SingletonO<Basketery>.Instance.GetYaw(this.mVecPos, false), bForce);
    }

    /// <summary>
    /// When the development test system is active for this state, it overwrites eSkill with either
    /// the enum value or the cast number. It returns true even when the test type matches neither
    /// case and eSkill is left untouched.
    /// </summary>
    private bool SetTestSkill(Cmd.CHARACTER_STATE eState, ref Cmd.CharSkillTypeEnum eSkill)
    {
        TempDevelopmentSys t_TempSys = CGameRoot.GetGameSystem<TempDevelopmentSys>();

        if (t_TempSys.testActive && t_TempSys.testState == eState)
        {
            switch (t_TempSys.testSkillType)
            {
                case TestSkillType.Type_Enum:
                    eSkill = t_TempSys.testSkill;
                    break;
                case TestSkillType.Type_Num:
                    eSkill = (Cmd.CharSkillTypeEnum)t_TempSys.testSkillNum;
                    break;
            }
            return true;
        }
        return false;
    }
    #endregion

    #region 背篮技能

    /// <summary>
    /// All of these are read-only durations in seconds. DirveInCD_TIME is GOALUNDER_3SECOND for
    /// PRO_PG and 2 for every other profession.
    /// </summary>
    public float BackDownCD_TIME { get { return 3f; } }//背框cd时间
    public float DirveInCD_TIME { get { return mProfession == UserProfession.PRO_PG ? GOALUNDER_3SECOND : 2f; } }//接球&传球step左右CD时间

    public float CutInCD_TIME { get { return GOALUNDER_3SECOND; } }//内切最小CD时间
    public float RequestBallCD_TIME { get { return GOALUNDER_3SECOND; } }//要球最小CD时间

    public float GetBackdownCD()
    {
        // When m_bEndBackDown is set, this returns the elapsed time; otherwise it returns the full
        // 3-second value.
        return m_bEndBackDown ? m_fBackDownElapsed : BackDownCD_TIME;
    }

    public float GetDirveInCD()
    {
        // The flag test here runs the other way round from GetBackdownCD. While m_bDirveIn is true
        // the full duration is returned; otherwise the elapsed time is.
        return m_bDirveIn ? DirveInCD_TIME : m_fDirveInElapsedTime;
    }

    public float GetCutInCD()
    {
        return m_bCutInEnable ? CutInCD_TIME : m_fCutInElapsedTime;
    }

    public float GetRequestBallCD()
    {
        return bCanRequestball ? RequestBallCD_TIME : mRequestBallElapsedTime;
    }

    public ulong mDestBackDownCharID                           //背过去的对象
    {
        get
        {
            return m_uDestBackDownCharID;
        }
        set
        {
            m_uDestBackDownCharID = value;
        }
    }

    /// <summary>
    /// 开始进行背篮操作动画
    /// </summary>
    public void StateFlow_BackDownStart(CharSkillTypeEnum eSkillType, ulong destCharID = 0)
    {
        // Enters the back-down state, stores the skill type and target, and plays the animation on
        // every path. The attacker faces the basket and sends BackDownAnimCmd. The defender is
        // placed 1 unit from the target on the rim side and sends BeBackDownAnimCmd.
        RecvState(CHARACTER_STATE.STATE_BACKDOWN);

        mBackDownEnum = eSkillType;
        m_uDestBackDownCharID = destCharID;

        if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK)
        {
            // The rotation is forced here, and cp.fRotate below is read from mfRotateAim after
            // this call.
            SetMotionRotate(SingletonO<Basketery>.Instance.GetYaw(mVecPos, true), true);
            BackDownAnimCmd cp = new BackDownAnimCmd();

            cp.charID = this.mID;
            cp.animType = (int)mBackDownEnum;
            cp.fRotate = (int)mfRotateAim;
            cp.destCharID = destCharID;
            cp.curPos = MatchTinyUtil.SendMsgPos(mVecPos);

            SingletonO<NetClient>.Instance.Client_SendCommand((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.BACKDOWN_ANIM_CMD, cp, false);
        }
        else
        {
            // On the defending side, destCharID is the character being guarded. If it is not
            // found, nothing is moved or sent, but the animation still plays.
            Character pDefender = SingletonO<CharManager>.Instance.getCharacter(destCharID);
            if (pDefender != null)
            {
                Vector3 vecDir = mRimPos - pDefender.mVecPos;
                vecDir.y = 0f;
                vecDir.Normalize();
                BeBackDownAnimCmd cp = new BeBackDownAnimCmd();
                // curPos is captured before SetMotionPos moves this character, so the command
                // carries both the old position and the target in tgtPos.
                cp.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
                // Example: target at (0,0,5) and rim at (0,0,0) gives vecDir (0,0,-1), so the
                // defender is placed at (0,0,4), between the target and the rim.
                Vector3 vecPos = pDefender.mVecPos + vecDir * 1f;
                SetMotionPos(vecPos, true);
                SetMotionRotate(SingletonO<Basketery>.Instance.GetYaw(mVecPos, false), true);

                cp.charID = this.mID;
                cp.animType = (int)mBackDownEnum;
                cp.fRotate = (int)mfRotateAim;
                cp.attackerid = destCharID;
                cp.tgtPos = MatchTinyUtil.SendMsgPos(vecPos);

                SingletonO<NetClient>.Instance.Client_SendCommand((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.BE_BACKDOWN_ANIM_CMD, cp, false);
            }
        }

        playBackDownAnim();
    }

    /// <summary>
    /// This is the entry from input. It needs the back-down config, the fitted skill, the attacking
    /// role, a normal state and the local player.
    /// </summary>
    public void Event_BackDown()
    {
        if (!SkillConfig.Backdown)
            return;
        if (!isSkillFitOut((ulong)SkillNormal_1.Skill_BackDown))
            return;

        if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK && CharManager.IsNormalState(m_eCurState) && isMe)
        {
            // The back-down is sent only when Event_FakeAround returns false. The lift-ball flag
            // is passed so the fake can match the current stance.
            if (!Event_FakeAround(m_bBackDownLiftBall))   //洗球条件下不能做背框动作
            {
                SendState_BackDownAnim();
            }
        }
    }
    /// <summary>
    /// True only while standing in the StandBoth or StandProtect stance, with the ball lifted.
    /// </summary>
    private bool m_bBackDownLiftBall
    {
        get
        {
            return (mCurState == CHARACTER_STATE.STATE_STAND) && (mCurStateType == CharSkillTypeEnum.StandBoth || mCurStateType == CharSkillTypeEnum.StandProtect);
        }
    }

    /// <summary>
    /// Chooses the starting back-down type, and only while m_bEndBackDown is false. A lifted ball
    /// gives StandBothLiftBall. Within 2 units of the rim, it starts BackDownStand only when no
    /// move key is held. Farther out, a key toward the front gives BackDownMove, a key toward the
    /// back starts nothing, any other key or no key gives BackDownStand.
    /// </summary>
    public void SendState_BackDownAnim()
    {
        if (!m_bEndBackDown)
        {
            Vector3 vecOffsetDir = mVecPos - mRimPos;
            vecOffsetDir.Normalize();
            Vector3 vecOffsetPos = mVecPos + vecOffsetDir;
            float fOffsetRotate = GetYawTracePos(vecOffsetPos);

            // This holds Vector3.Distance, not a squared value, so the 2.0 threshold below is in
            // world units.
            float fSqrOffset = Vector3.Distance(mVecPos, mRimPos);

            int nDirInput = 0;
            if (m_bBackDownLiftBall)
            {
                StateFlow_BackDownStart(CharSkillTypeEnum.StandBothLiftBall);
            }
            else if (fSqrOffset < 2.0f)
            {
                if (IsMoveKeyDown(ref nDirInput))
                {
                }
                else
                {
                    StateFlow_BackDownStart(CharSkillTypeEnum.BackDownStand);
                }
            }
            else
            {
                float fDirInput = 0;
                if (IsMoveKeyDown(ref nDirInput))
                {
                    Vector3 vecDirInput = GetMoveKeyInputDir(nDirInput, ref fDirInput);
                    switch (GetPostDirection(vecDirInput, mVecPos, mRimPos))
                    {
                        case DirEnum.DIR_POST_FRONT:
                            StateFlow_BackDownStart(CharSkillTypeEnum.BackDownMove);
                            break;
                        case DirEnum.DIR_POST_BACK:
                            break;
                        default:
                            StateFlow_BackDownStart(CharSkillTypeEnum.BackDownStand);
                            break;
                    }
                }
                else
                {
                    StateFlow_BackDownStart(CharSkillTypeEnum.BackDownStand);
                }
            }
        }
    }

    //仅从背框开始状态下处理轨迹，背框过程中不再进行处理
    public void StateFlow_BackDownLoop()
    {
        // Only the local player reads input here. Releasing the skill key stops the back-down. The
        // fake-around may take over from the lifted-ball or standing back-down. An attacker closer
        // than 1 unit to the rim is kept at BackDownStand. Otherwise a new type is chosen from the
        // key direction and restarted only when it differs from the current one.
        if (isMe)
        {
            if (!IsKeyDown((int)ActionKeyType.MT_NORMALSKILL))
            {
                this.StateFlow_BackDownStop();
                return;
            }
            else
            {
                if ((mCurStateType == Cmd.CharSkillTypeEnum.StandBothLiftBall || mCurStateType == Cmd.CharSkillTypeEnum.BackDownStand)
                    && Event_FakeAround(mCurStateType == Cmd.CharSkillTypeEnum.StandBothLiftBall))
                {
                    return;
                }
                if (mCurStateType != Cmd.CharSkillTypeEnum.StandBothLiftBall)//side step左右转移
                {
                    if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK)
                    {
                        if (mRimDistance < 1f)
                        {
                            if (mBackDownEnum != Cmd.CharSkillTypeEnum.BackDownStand)
                                StateFlow_BackDownStart(Cmd.CharSkillTypeEnum.BackDownStand);
                        }
                        else
                        {
                            int nDirInput = 0;
                            CharSkillTypeEnum eType = CharSkillTypeEnum.BackDownStand;
                            if (IsMoveKeyDown(ref nDirInput))
                            {
                                float fDirInput = 0;
                                Vector3 vecDirInput = GetMoveKeyInputDir(nDirInput, ref fDirInput);

                                // Pressing toward the front while standing starts BackDownMove.
                                // While already moving, the type follows the target's reaction:
                                // BackDownStopLose gives MoveWithBody, BackDownStopVictory gives
                                // MoveWithBodyStop, and anything else, a target in another state
                                // or a missing target, gives BackDownMove.
                                switch (GetPostDirection(vecDirInput, mVecPos, mRimPos))
                                {
                                    case DirEnum.DIR_POST_FRONT:
                                        if (mBackDownEnum == CharSkillTypeEnum.BackDownStand)
                                        {
                                            eType = CharSkillTypeEnum.BackDownMove;
                                        }
                                        else
                                        {
                                            Character pCharacter = SingletonO<CharManager>.Instance.getCharacter(this.mDestBackDownCharID);
                                            if (pCharacter != null)
                                            {
                                                CHARACTER_STATE pState = pCharacter.mCurState;
                                                CharSkillTypeEnum eT = pCharacter.mCurStateType;
                                                if (pState == CHARACTER_STATE.STATE_BACKDOWN)
                                                {
                                                    if (eT == CharSkillTypeEnum.BackDownStopLose)
                                                    {
                                                        eType = CharSkillTypeEnum.BackDownMoveWithBody;
                                                    }
                                                    else if (eT == CharSkillTypeEnum.BackDownStopVictory)
                                                    {
                                                        eType = CharSkillTypeEnum.BackDownMoveWithBodyStop;
                                                    }
                                                    else
                                                    {
                                                        eType = CharSkillTypeEnum.BackDownMove;
                                                    }
                                                }
                                                else
                                                {
                                                    eType = CharSkillTypeEnum.BackDownMove;
                                                }
                                            }
                                            else
                                            {
                                                eType = CharSkillTypeEnum.BackDownMove;
                                            }
                                        }
                                        break;
                                    case DirEnum.DIR_POST_LEFT://虚晃切入接球step
                                        // Needs both the in-back-down drive-in skill and the
                                        // drive-in region. When either is missing, the break
                                        // leaves eType at BackDownStand.
                                        if (isSkillFitOut((ulong)SkillNormal_1.Skill_InBackDownDirveIn) && mCharPosState == DirEnum.REGION_DRIVEIN)
                                        {
                                            defaultInBackDownDirveInSkill = CharSkillTypeEnum.DirveInInBackDownLeft;
                                            SetMotionRotate(GetYawTracePos(mRimPos), false);
                                            m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                                            StateFlow_DirveInStart(CharSkillTypeEnum.DirveInInBackDownReady, mDestBackDownCharID, m_eHandIndex, false);
                                            // Returning here skips the back-down animation and
                                            // movement below, because the drive-in has taken over
                                            // this frame.
                                            return;//结束该函数处理逻辑
                                        }
                                        break;
                                    case DirEnum.DIR_POST_RIGHT://虚晃切入接球step
                                        if (isSkillFitOut((ulong)SkillNormal_1.Skill_InBackDownDirveIn) && mCharPosState == DirEnum.REGION_DRIVEIN)
                                        {
                                            defaultInBackDownDirveInSkill = CharSkillTypeEnum.DirveInInBackDownRight;
                                            SetMotionRotate(GetYawTracePos(mRimPos), false);
                                            m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                                            StateFlow_DirveInStart(CharSkillTypeEnum.DirveInInBackDownReady, mDestBackDownCharID, m_eHandIndex, false);
                                            return;//结束该函数处理逻辑
                                        }
                                        break;
                                }
                            }
                            // The back-down is restarted, and its command resent, only when the
                            // type changes, so holding the same input does not resend every frame.
                            if (eType != mBackDownEnum)
                            {
                                StateFlow_BackDownStart(eType);
                            }
                        }
                    }
                }
            }
        }
        // This runs for every character, local or remote. Movement is applied only for skill types
        // that allow it.
        this.playBackDownAnim();
        if (this.isSkillTypeCanMove(this.mBackDownEnum))
        {
            this.excMoveAct();
        }
    }

    /// <summary>
    /// Does nothing for the attacker. For the local defender in a stop state, it restarts the same
    /// stop when the target is still pushing with its body within 1.25 units and the skill key is
    /// held. Otherwise it moves to the face-up when the key is held and face-up is allowed. Every
    /// remaining case falls back to animFinishKeepAct.
    /// </summary>
    public void animFinishBackDown()
    {
        if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK)
        {
        }
        else
        {
            if (isMe)
            {
                if (mCurStateType == CharSkillTypeEnum.BackDownStopLose || mCurStateType == CharSkillTypeEnum.BackDownStopVictory)
                {
                    Character pCharacter = SingletonO<CharManager>.Instance.getCharacter(m_uDestBackDownCharID);
                    bool bDribble = pCharacter != null && (pCharacter.mCurStateType == CharSkillTypeEnum.BackDownMoveWithBody ||
                        pCharacter.mCurStateType == CharSkillTypeEnum.BackDownMoveWithBodyStop) &&
                        Vector3.Distance(pCharacter.mVecPos, this.mVecPos) < 1.25f;
                    if (bDribble && IsKeyDown((int)ActionKeyType.MT_NORMALSKILL))
                    {
                        StateFlow_BackDownStart(mCurStateType, m_uDestBackDownCharID);
                        return;
                    }
                    else
                    {
                        if (IsKeyDown((int)ActionKeyType.MT_NORMALSKILL) && m_bCanFaceUp)//背篮结束istep
                        {
                            StateFlow_FaceUpStart();
                            return;
                        }
                    }
                }
                this.animFinishKeepAct();
            }
        }
    }

    /// <summary>
    /// Remote attackers only; the local player already ran StateFlow_BackDownStart itself. It takes
    /// the animation type and rotation from the command, without moving the character.
    /// </summary>
    public void revBackDownAnimCmd(BackDownAnimCmd cmd)
    {
        if (isMe)
        {
            return;
        }

        RecvState(CHARACTER_STATE.STATE_BACKDOWN);

        mBackDownEnum = (CharSkillTypeEnum)cmd.animType;

        SetMotionRotate(cmd.fRotate);

        playBackDownAnim();
    }

    private void playBackDownAnim()
    {
        this.playSkillAnimation((int)mBackDownEnum);
    }

    /// <summary>
    /// Remote defenders only. The position is snapped with force only when curPos is present; the
    /// rotation is applied without force. tgtPos is not read here.
    /// </summary>
    public void revBeBackDownAnimCmd(BeBackDownAnimCmd cmd)
    {
        if (isMe)
        {
            return;
        }
        RecvState(CHARACTER_STATE.STATE_BACKDOWN);

        mBackDownEnum = (CharSkillTypeEnum)cmd.animType;
        m_uDestBackDownCharID = cmd.attackerid;
        if (cmd.curPos != null)
        {
            SetMotionPos(MatchTinyUtil.ReceiveServerVec(cmd.curPos), true);
        }
        SetMotionRotate(cmd.fRotate, false);
        playBackDownAnim();
    }

    /// <summary>
    /// The local player's echo of a defender's command. Only the MoveWithBody and MoveWithBodyStop
    /// types restart the back-down, aimed at the sending character. Every other type is ignored.
    /// </summary>
    public void revBeBackDownEchoCmd(BeBackDownAnimCmd cmd)
    {
        if (!isMe)
        {
            return;
        }
        if (cmd.animType == (int)CharSkillTypeEnum.BackDownMoveWithBody)
        {
            StateFlow_BackDownStart(Cmd.CharSkillTypeEnum.BackDownMoveWithBody, cmd.charID);
        }
        else if (cmd.animType == (int)CharSkillTypeEnum.BackDownMoveWithBodyStop)
        {
            StateFlow_BackDownStart(Cmd.CharSkillTypeEnum.BackDownMoveWithBodyStop, cmd.charID);
        }
    }

    /// <summary>
    /// Marks the back-down as ended, resets its elapsed time and clears the target.
    /// </summary>
    private void ClearBackDownParam()
    {
        m_bEndBackDown = true;
        m_fBackDownElapsed = 0f;
        mDestBackDownCharID = 0;
    }

    /// <summary>
    /// Local player only. The attacker looks for an enemy in front and uses its ID (0 if none).
    /// With a lifted ball and no move key, the attacker turns with GetYaw(false) and returns to
    /// standing. Every other attacking case starts a power-dribble drive-in. The defender falls
    /// back to animFinishKeepAct.
    /// </summary>
    public void StateFlow_BackDownStop()
    {
        if (!isMe)
        {
            return;
        }
        if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK)
        {
            ulong uCharDefenderID = 0;
            Character pDefender = GetFrontEnemy(mRimPos, 60.0f, GOALUNDER_3SECOND);
            if (pDefender != null)
            {
                float fRotate = GetYawTracePos(mVecPos);
                uCharDefenderID = pDefender.mID;

                Vector3 vecDir = mRimPos - mVecPos;
                vecDir.y = 0f;
                vecDir.Normalize();
                Vector3 vecOffset = (mRimDistance < 2f) ? mVecPos + vecDir * 2f
                    : mVecPos + vecDir * CanCutInMinDis;
            }
            if (mCurStateType == Cmd.CharSkillTypeEnum.StandBothLiftBall && !IsMoveKeyDown())
            {
                SetMotionRotate(SingletonO<Basketery>.Instance.GetYaw(mVecPos, false), true);
                revToStandState();
            }
            else
            {
                StateFlow_DirveInStart(CharSkillTypeEnum.DirveInPowerDirbbleReady, uCharDefenderID, m_eHandIndex, true);
            }
        }
        else
        {
            animFinishKeepAct();
        }
    }
    #endregion

    #region 补防技能

    public bool mBlockResult
    {
        get
        {
            return m_bBlockResult;
        }
    }

    /// <summary>
    /// Starts a block against the shooting enemy when the block key is down. The default type is
    /// BlockNormalVictory, and StateFlow_BlockRequest may replace it.
    /// </summary>
    public void Event_Block()
    {
        if (!SkillConfig.Block)
            return;

        if (isMe && m_bCanBlock && mPreStateCanBlock)
        {
            if (IsKeyDown((int)ActionKeyType.MT_BLOCK))
            {
                InputSys.Instance.OnKeyUp_D_();
                mBlockEnum = CharSkillTypeEnum.BlockNormalVictory;
                StateFlow_BlockRequest(this.GAGetShootEnemy());
            }
        }
    }

    /// <summary>
    /// Blocking is allowed from any normal state, from the CollisionBackDownInfor collision, and
    /// from any face-up except the two speed-move types.
    /// </summary>
    private bool mPreStateCanBlock
    {
        get
        {
            return CharManager.IsNormalState(mCurState) ||//可盖走上一个状态
                (mCurState == CHARACTER_STATE.STATE_COLLISION && mCurStateType == CharSkillTypeEnum.CollisionBackDownInfor) ||
                (mCurState == CHARACTER_STATE.STATE_FACEUP && mCurStateType != CharSkillTypeEnum.FaceUpSpeedMoveLeft && mCurStateType != CharSkillTypeEnum.FaceUpSpeedMoveRight);
        }
    }

    /// <summary>
    /// Turns a block that is already running into a steal. This is possible only within
    /// COLLISION_GAP of the block start, only while blocking is still allowed, and never from
    /// BlockPowerVictory.
    /// </summary>
    public void Event_BlockCatch()
    {
        if (!isMe || !this.isSkillFitOut((ulong)SkillNormal_1.Skill_BlockSteal))
            return;

        if (mCurState == CHARACTER_STATE.STATE_BLOCK && mBlockElapsedTime < COLLISION_GAP && m_bCanBlock && mBlockEnum != CharSkillTypeEnum.BlockPowerVictory)
        {
            mBlockEnum = CharSkillTypeEnum.BlockToStealBall;
            SendState_BlockCatchAnimCmd();
        }
    }

    /// <summary>
    /// True only when defending and the ball state is STATE_USEBALL, STATE_USEBALL_SHOOT or
    /// STATE_USEBALL_PASS.
    /// </summary>
    private bool m_bCanBlock
    {
        get
        {
            return (mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE &&
                (mBallState == BALL_STATE.STATE_USEBALL || mBallState == BALL_STATE.STATE_USEBALL_SHOOT || mBallState == BALL_STATE.STATE_USEBALL_PASS));
        }
    }

    /// <summary>
    /// Faces along the vector that GetVector3 builds from the rim and the given position.
    /// </summary>
    private void RotateToShootEnemy(Vector3 vecPos)
    {
        Vector3 vecShootDir = GetVector3(mRimPos, vecPos);
        this.SetMotionRotate(Common.GetYaw(vecShootDir));
    }

    /// <summary>
    /// Resets the block result, enters STATE_BLOCK, and routes by the target's state. A null target
    /// counts as STATE_NONE / None and ends in a fail state. FAIL_MSG_INDEX is always set before
    /// SendBlockFailState.
    /// </summary>
    public void StateFlow_BlockRequest(Character pCharacter)
    {
        m_bBlockResult = false;
        this.b_BlockBallEventExc = false;
        RecvState(CHARACTER_STATE.STATE_BLOCK);
        CHARACTER_STATE eState = CHARACTER_STATE.STATE_NONE;
        CharSkillTypeEnum eType = CharSkillTypeEnum.None;
        if (pCharacter != null)
        {
            eState = pCharacter.mCurState;
            eType = pCharacter.mCurStateType;
        }

        // The first branch also catches every AlleyoopFake type, so the PASSIN + AlleyoopFake
        // branch further down is reached only through the else.
        if (eState != CHARACTER_STATE.STATE_SHOOT
            && eState != CHARACTER_STATE.STATE_DUNK
            && eState != CHARACTER_STATE.STATE_LAYUP
            && eType != CharSkillTypeEnum.AlleyoopFake)
        {
            CharSkillTypeEnum eToStandSkillType = GetBlockSkill();
            FAIL_MSG_INDEX = 0;
            SendBlockFailState(eToStandSkillType);
        }
        else
        {
            // A shot that StateShootFake accepts is treated as a miss, with FAIL_MSG_INDEX 4.
            if (StateShootFake(eType))
            {
                CharSkillTypeEnum etype = GetBlockSkill();//电脑操作
                FAIL_MSG_INDEX = 4;
                SendBlockFailState(etype);
            }
            else
            {
                // Close-up, obstruct, near, fake-around, hook and fadeaway shots each have their
                // own block handler. Every other shot type uses the jump block.
                if (eState == CHARACTER_STATE.STATE_SHOOT)
                {
                    switch (eType)
                    {
                        case CharSkillTypeEnum.ShootCloseUp:
                            StateFlow_BlockCloseupRequest(pCharacter);
                            break;
                        case CharSkillTypeEnum.ShootObstruct:
                            StateFlow_BlockObstructRequest(pCharacter);
                            break;
                        case CharSkillTypeEnum.ShootNear:
                            StateFlow_BlockUnderJumpRequest(pCharacter);
                            break;
                        case CharSkillTypeEnum.ShootFakeAroundNearLeft:
                        case CharSkillTypeEnum.ShootFakeAroundNearRight:
                            StateFlow_BlockFakeAroundRequest(pCharacter);
                            break;
                        case CharSkillTypeEnum.ShootHook:
                            StateFlow_BlockHookShootRequest(pCharacter);
                            break;
                        case CharSkillTypeEnum.ShootMidFadeway:
                        case CharSkillTypeEnum.Shoot3PTFadeway:
                            StateFlow_BlockFadeAwayRequest(pCharacter);
                            break;
                        default:
                            StateFlow_BlockJumpRequest(pCharacter);
                            break;
                    }
                }
                else if (eState == CHARACTER_STATE.STATE_DUNK)
                {
                    // An alley-oop dunk or layup is never blocked here. It always sends a fail
                    // state, using the type from ReplaceBlockType, with FAIL_MSG_INDEX 3.
                    if (eType == CharSkillTypeEnum.AlleyoopDunk)
                    {
                        CharSkillTypeEnum eToStandSkillType = GetBlockSkill(null, true);
                        FAIL_MSG_INDEX = 3;
                        this.ReplaceBlockType(ref eToStandSkillType);
                        SendBlockFailState(eToStandSkillType);
                    }
                    else
                    {
                        StateFlow_BlockDunkRequest(pCharacter);
                    }
                }
                else if (eState == CHARACTER_STATE.STATE_LAYUP)
                {
                    if (eType == CharSkillTypeEnum.AlleyoopLayup)
                    {
                        CharSkillTypeEnum eToStandSkillType = GetBlockSkill(null, true);
                        FAIL_MSG_INDEX = 3;
                        this.ReplaceBlockType(ref eToStandSkillType);
                        SendBlockFailState(eToStandSkillType);
                    }
                    else
                    {
                        StateFlow_BlockLayupRequest(pCharacter);
                    }
                }
                else if (eState == CHARACTER_STATE.STATE_PASSIN && eType == CharSkillTypeEnum.AlleyoopFake)
                {
                    // An alley-oop pass can be contested only while the manager's
                    // mIsSomeOneAllyoopSuccess flag is set.
                    if (SingletonO<CharManager>.Instance.mIsSomeOneAllyoopSuccess)
                    {
                        StateFlow_BlockAllyoopRequest(pCharacter);
                    }
                    else
                    {
                        CharSkillTypeEnum eToStandSkillType = GetBlockSkill(null, true);
                        FAIL_MSG_INDEX = 0;
                        this.SendBlockFailState(eToStandSkillType);
                    }
                }
                else
                {
                    CharSkillTypeEnum eToStandSkillType = GetBlockSkill();
                    FAIL_MSG_INDEX = 0;
                    SendBlockFailState(eToStandSkillType);
                }
            }
        }
        // Runs after every branch above, so the block timer always restarts from zero and the
        // block animation always plays.
        mBlockElapsedTime = 0f;
        playBlockAnim();
    }

    /// <summary>
    /// Judges an alley-oop block by position and time. fVertical must be non-negative, the sideways
    /// reach fHorizon at most fHand, the distance to the catcher at most fMove, and the ball's
    /// flight time within both [fS, fEnd] and at least COLLISION_GAP. On success it sends the block
    /// animation; otherwise it sends a fail state.
    /// </summary>
    public void StateFlow_BlockAllyoopRequest(Character pCharacter)
    {
        bool bSuccess = false;
        float fAllyoopElapsedTime = pCharacter.GetAllyoopElapsedTime();//球运行时间
        this.m_dwDestUserID = pCharacter.mID;

        Vector3 vecDestPos = pCharacter.mVecPos;
        float fDisRimToEnemy = 0f;
        float fDisEnemyToMe = 0f;
        Vector3 vecRimToEnemy = GetLineVector3(this.mRimPos, vecDestPos, ref fDisRimToEnemy);
        Vector3 vecDefenderToEnemy = GetLineVector3(this.mVecPos, vecDestPos, ref fDisEnemyToMe);
        float fVertical = Vector3.Dot(vecRimToEnemy, vecDefenderToEnemy);
        // Mathf.Abs of the sine times the distance to the catcher gives this character's
        // perpendicular distance from the rim-to-catcher line. Example: an angle of 30 degrees and
        // a distance of 2 give 0.5 * 2 = 1.
        float fHorizon = Mathf.Abs(Mathf.Sin(Vector3.Angle(vecRimToEnemy, vecDefenderToEnemy) * Mathf.Deg2Rad)) * fDisEnemyToMe;

        CHARACTER_STATE eState = pCharacter.mCurState;
        CharSkillTypeEnum eSkillType = pCharacter.mCurStateType;
        CharSkillTypeEnum eStandSkillType = GetBlockSkill(pCharacter, true);

        Vector3 vecForceOffset = Vector3.zero;
        float fHand = LENGTH_DUNK_BLOCK(StatJump, StatBlock);
        float fMove = LENGTH_F_B_DUNK_BLOCK(StatJump, StatBlock);
        float fS = 0f;
        float fEnd = 0f;
        GetBlockTimeStartAndEnd((int)eSkillType, ref fS, ref fEnd);
        if (fVertical >= 0 && (fHorizon >= 0 && fHorizon <= fHand) && (fAllyoopElapsedTime >= fS && fAllyoopElapsedTime <= fEnd)
            && fAllyoopElapsedTime >= COLLISION_GAP && fDisEnemyToMe <= fMove)
        {
            this.ReplaceBlockType(ref eStandSkillType);
            // The ball position is the event offset for this skill added to the catcher's
            // position. The landing position is 0.5 units from the rim toward the catcher, on the
            // ground. Example: rim (0,3,0) and catcher (4,0,3) give the flattened direction
            // (0.8,0,0.6), so vecPos is (0.4,0,0.3).
            Vector3 vecBallPos = getMagicEventBallPos((int)eSkillType, ActionKeyType.MT_BLOCKTIMEEND);
            vecBallPos += vecDestPos;
            Vector3 vecPos;
            Vector3 vecDir = vecDestPos - mRimPos;
            vecDir.y = 0f;
            vecDir.Normalize();
            vecPos = mRimPos + vecDir * 0.5f;
            vecPos.y = 0f;
            bSuccess = true;
            RotateToShootEnemy(vecDestPos);
            mBlockEnum = eStandSkillType;
            SendState_BlockAnim(vecBallPos, vecPos, true, bSuccess);
        }
        else
        {
            // Fail reasons are tested in this order: wrong side, too far, then timing. A miss only
            // on sideways reach matches none of these branches, so FAIL_MSG_INDEX and guideType
            // keep their previous values.
            if (fVertical < 0)
            {
                FAIL_MSG_INDEX = 1;
                guideType = 143;
            }
            else if (fDisEnemyToMe > fMove)
            {
                FAIL_MSG_INDEX = 2;
                guideType = 144;
            }
            else if (fAllyoopElapsedTime < Mathf.Max(fS, COLLISION_GAP) || fAllyoopElapsedTime > fEnd)
            {
                FAIL_MSG_INDEX = 3;
                // The lower bound is the later of fS and COLLISION_GAP. For example, with fS 0.2
                // and COLLISION_GAP 0.1, an elapsed time of 0.15 counts as too early, and any time
                // past fEnd counts as too late.
                if (fAllyoopElapsedTime < Mathf.Max(fS, COLLISION_GAP))
                {
                    guideType = 145;
                }
                else
                {
                    guideType = 146;
                }
            }
            bSuccess = false;
            RotateToShootEnemy(vecDestPos);
            SendBlockFailState(eStandSkillType);
        }

    }

    #endregion

}
