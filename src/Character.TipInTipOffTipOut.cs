/*
 * Handles three rebound plays for a character: tip-in, tip-off with its jump ball and rebound, and
 * tip-out. For the local player, a key event or state flow picks a skill variant and works out the
 * target position. It then sets the movement curve, sends the matching command through NetClient
 * and plays the skill animation. The rev handlers take the same commands back: for other
 * characters they replay state, curve and animation, and for every character they update shared
 * results on CharManager and BasketBall.
 */
using UnityEngine;
using System;
using RalveRix;
using Cmd;

public partial class Character
{
    public enum HandIndex
    {
        HAND_NONE = 0,
        HAND_LEFT = 1,
        HAND_RIGHT = 2,
    };

    //============ 补篮 ================
    public void SendState_TipIn(DirEnum dirEnum, bool success)
    {
        // Picks the tip-in variant from the direction and from mCharPosState. Random.Range with
        // int bounds excludes the upper bound, so Range(0, 2) gives 0 or 1, an even split.
        switch (dirEnum)
        {
            case DirEnum.DIR_FRONT:
            case DirEnum.DIR_BACK:
            case DirEnum.DIR_LEFT:
            case DirEnum.DIR_RIGHT:
                if (mCharPosState == DirEnum.REGION_GOALUNDER)
                {
                    int randValue = UnityEngine.Random.Range(0, 2);
                    if (randValue == 0)
                    {
                        mTipInEnum = CharSkillTypeEnum.ReboundNearTipIn1;
                    }
                    else
                    {
                        mTipInEnum = CharSkillTypeEnum.ReboundNearTipIn2;
                    }
                }
                else
                {
                    mTipInEnum = CharSkillTypeEnum.ReboundMiddleTipIn;
                }
                break;

            case DirEnum.REGION_GOALUNDER:
            case DirEnum.REGION_DRIVEIN:
                if (mCharPosState == DirEnum.REGION_GOALUNDER)
                {
                    // When the skill check passes the range is (0, 2), and the power-hand dunk is
                    // picked half the time. Otherwise it is (0, 1), which always yields 0 and so
                    // the plain dunk.
                    int value = UnityEngine.Random.Range(0, isSkillFitOut(128ul, RalveRix.SkillType.SkillRandom) ? 2 : 1);
                    if (value == 1)
                    {
                        mTipInEnum = CharSkillTypeEnum.ReboundTipInDunkPowerHand;
                    }
                    else
                    {
                        mTipInEnum = CharSkillTypeEnum.ReboundTipInDunk;
                    }
                }
                else
                {
                    if (mProfession == UserProfession.PRO_C)
                    {
                        mTipInEnum = CharSkillTypeEnum.ReboundTipInDunkC;
                    }
                    else
                    {
                        mTipInEnum = CharSkillTypeEnum.ReboundTipInDunk;
                    }
                }
                break;

            default:
                mTipInEnum = CharSkillTypeEnum.ReboundNearTipIn1;
                break;
        }

        // mTipInEnum is passed by ref, so after this call it may differ from the choice above.
        SetTestSkill(CHARACTER_STATE.STATE_TIPIN, ref mTipInEnum);

        TipInAnimCmd cmd = new TipInAnimCmd();
        cmd.charid = mID;
        cmd.shoottype = (int)mTipInEnum;
        cmd.shootSet = ShootSet.SHOOT_TIPIN;

        // Only the six tip-in and dunk variants get a ball path; for any other value the succ and
        // fail fields of cmd keep their defaults.
        if (mTipInEnum == CharSkillTypeEnum.ReboundNearTipIn1 || mTipInEnum == CharSkillTypeEnum.ReboundNearTipIn2 || mTipInEnum == CharSkillTypeEnum.ReboundMiddleTipIn ||
            mTipInEnum == CharSkillTypeEnum.ReboundTipInDunk || mTipInEnum == CharSkillTypeEnum.ReboundTipInDunkC || mTipInEnum == CharSkillTypeEnum.ReboundTipInDunkPowerHand)
        {
            //------------------ 曲线方案 -------------

            PathShootParam pathShootParam = new PathShootParam();
            pathShootParam.mShootType = isTipInDunk ? ShootTypeMode.Dunk : ShootTypeMode.TipIn;
            pathShootParam.iSector = iSector;
            pathShootParam.mShootPointDis = mRimDistance;
            pathShootParam.mCharSourcePos = mVecPos;

            // 获取投篮路径
            BasketBall.Instance.RandShootLine(ref pathShootParam);

            // Sector and path index are packed as sector*100 + index, so sector 3 with index 7
            // gives 307. revTipInAnimCmd splits it back with /100 and %100, which holds while the
            // index stays below 100. Fly times go from seconds to whole milliseconds, so 1.25 s
            // becomes 1250.
            cmd.succIndex = pathShootParam.succIndex + pathShootParam.iSector * 100;
            cmd.succTime = (int)(pathShootParam.succFlyTime * 1000);
            cmd.succEndPos = MatchTinyUtil.SendMsgPos(pathShootParam.succEndPos);
            cmd.succEndVec = MatchTinyUtil.SendMsgPos(pathShootParam.succEndVec);

            cmd.failIndex = pathShootParam.failIndex + pathShootParam.iSector  * 100;
            cmd.failTime = (int)(pathShootParam.failFlyTime * 1000);
            cmd.failEndPos = MatchTinyUtil.SendMsgPos(pathShootParam.failEndPos);
            cmd.failEndVec = MatchTinyUtil.SendMsgPos(pathShootParam.failEndVec);

            //-------------- 曲线方案结束 ---------
        }

        // The target starts at the current position, and ExecTipInAction moves it and sets the
        // curve. The curve is therefore in place before the command and the animation go out.
        Vector3 tgtPos = mVecPos;
        ExecTipInAction(ref tgtPos);

        cmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
        cmd.tgtPos = MatchTinyUtil.SendMsgPos(tgtPos);

        // Turning toward the basket comes before mfRotateAim is read into the command.
        RotateToBasketry(false);

        cmd.fRotate = (int)mfRotateAim;

        NetClient.Instance.Client_SendCommand<Cmd.TipInAnimCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.TIP_IN_ANIM_CMD, cmd);

        playTipInAnim();
    }

    private void ExecTipInAction(ref Vector3 vecNewPos)
    {
        Vector3 vecDir = GetVector3(mVecPos, mRimPos);
        vecDir.Normalize();

        // The target is dropped to the ground before the offset, so near and middle tip-ins end at
        // floor level. The dunk cases replace it with the rim position, height included.
        vecNewPos.y = 0.0f;
         
        switch (mTipInEnum)
        {
            case CharSkillTypeEnum.ReboundNearTipIn1:
                // Offsets run along the normalized direction built from mVecPos and mRimPos: 0.5
                // and 1.0 units for the two near tip-ins, and GOALUNDER_3SECOND for the middle
                // one.
                vecNewPos = vecNewPos + vecDir * 0.5f;
                break;

            case CharSkillTypeEnum.ReboundNearTipIn2:
                vecNewPos = vecNewPos + vecDir * 1.0f;
                break;

            case CharSkillTypeEnum.ReboundMiddleTipIn:
                vecNewPos = vecNewPos + vecDir * GOALUNDER_3SECOND;
                break;

            case CharSkillTypeEnum.ReboundTipInDunk:
            case CharSkillTypeEnum.ReboundTipInDunkC:
            case CharSkillTypeEnum.ReboundTipInDunkPowerHand:
                vecNewPos = new Vector3(mRimPos.x, mRimPos.y, mRimPos.z);
                break;
        }

        // The curve runs from the character's ground position to the chosen end point for this
        // skill.
        setCurveSourcePos((int)mTipInEnum, new Vector3(mVecPos.x, 0.0f, mVecPos.z));
        setCurveEndPos((int)mTipInEnum, vecNewPos);
        setPositionChange();
    }

    public void revTipInAnimCmd(TipInAnimCmd cmd) 
    {
        m_bReboundSuccess = false;
        // Two result bits are read: value 2 gives mTipinSuccess, and value 1 picks the made or
        // missed path below. A result of 3 sets both; a result of 2 sets mTipinSuccess but uses
        // the miss path.
        mTipinSuccess = (cmd.result & 2) != 0;
        bool bTipinSuccess = (cmd.result & 1) != 0;
        if (mTipinSuccess)
        {
            CharManager.Instance.mIsSomeOneTipinSuccess = true;
        }

        // Remote characters replay the local sequence from the command: state, skill, curve to the
        // decoded target, rotation, then animation.
        if (!isMe)
        {
            //=========== 处理补篮事件的接受 ==================
            RecvState(CHARACTER_STATE.STATE_TIPIN);

            // 获取补篮投篮模式
            mTipInEnum = (CharSkillTypeEnum)cmd.shoottype;

            Vector3 vecPos3D = mVecPos;
            vecPos3D.y = 0;

            Vector3 vecDesPos = MatchTinyUtil.ReceiveServerVec(cmd.tgtPos);

            setCurveSourcePos((int)mTipInEnum, vecPos3D);
            setCurveEndPos((int)mTipInEnum, vecDesPos);
            setPositionChange();
            
            SetMotionRotate((float)cmd.fRotate, false);

            playTipInAnim();
        }

        // The flag is shared on CharManager, so a success reported for any character makes this
        // receiver build the ball path.
        if (CharManager.Instance.mIsSomeOneTipinSuccess)
        {
            if (mTipInEnum == CharSkillTypeEnum.ReboundNearTipIn1 || mTipInEnum == CharSkillTypeEnum.ReboundNearTipIn2 || mTipInEnum == CharSkillTypeEnum.ReboundMiddleTipIn ||
               mTipInEnum == CharSkillTypeEnum.ReboundTipInDunk || mTipInEnum == CharSkillTypeEnum.ReboundTipInDunkC || mTipInEnum == CharSkillTypeEnum.ReboundTipInDunkPowerHand)
            {
                //------------------ 曲线方案 -------------
                PathShootParam pathShootParam = new PathShootParam();
                pathShootParam.mShootType = isTipInDunk ? ShootTypeMode.Dunk : ShootTypeMode.TipIn;
                pathShootParam.bResultGoal = bTipinSuccess;

                if (bTipinSuccess)
                {
                    // 命中路径
                    ShootSolution solution = ShootCurveManager.Instance.GetSolution(cmd.succIndex / 100);
                    // The packed index is decoded here: 307 picks solution 3 and path 7 in its
                    // succShootList.
                    pathShootParam.mShootData = solution.succShootList[cmd.succIndex % 100];
                    CharManager.Instance.goalInPlayer = cmd.charid;
                }
                else
                {
                    // 丢失路径
                    ShootSolution solution = ShootCurveManager.Instance.GetSolution(cmd.failIndex / 100);
                    pathShootParam.mShootData = solution.failShootList[cmd.failIndex % 100];
                    // goalInPlayer holds the scoring character's id, or 0 on a miss.
                    CharManager.Instance.goalInPlayer = 0;
                }

                pathShootParam.mShootPointDis = mRimDistance;
                pathShootParam.mCharSourcePos = MatchTinyUtil.ReceiveServerVec(cmd.curPos);

                BasketBall.Instance.setShootParam(pathShootParam);

                //-------------- 曲线方案结束 ---------
            }
        }
    }

    private void playTipInAnim()
    {
        playSkillAnimation((int)mTipInEnum);
    }

    public void StateFlow_TipInAnimEnd()
    {
        animFinishKeepAct();
    }
    
    private float PROB_TIPDUNK_MOTION(float reboundValue, float height)
    {
        // Linear in rebound plus height: rebound 80 and height 200 give (80 + 200 - 190) * 0.23 +
        // 20 = 40.7.
        return (reboundValue + height - 190) * 0.23f + 20;
    }

    /// <summary>
    /// True for the three dunk variants; it makes the path use ShootTypeMode.Dunk instead of TipIn.
    /// </summary>
    private bool isTipInDunk 
    {
        get{
            return mTipInEnum == CharSkillTypeEnum.ReboundTipInDunk ||
                mTipInEnum == CharSkillTypeEnum.ReboundTipInDunkC ||
                mTipInEnum == CharSkillTypeEnum.ReboundTipInDunkPowerHand;
        }
    }

    void ClearTipInParam()
    {
        mTipinSuccess = false;
    }

    //============ 盖帽 ================
    public void Event_TipOff()
    {
        // Runs only when the tip-off skill is enabled, for the local player, while playing in a
        // normal state with key 19 held. The key is released through InputSys before the rebound
        // starts.
        if (!SkillConfig.TipOff)
        {
            return;
        }

        if (!isMe)
        {
            return;
        }

        if (mFSMPlay == FSM_PLAY.STATE_PLAY 
            && CharManager.IsNormalState(mCurState)
            && IsKeyDown(19))
        {
            InputSys.Instance.OnKeyUp_D_();
            StateFlow_TipOff_ReboundStart();
        }
    }

    public void StateFlow_TipOffStart(CharSkillTypeEnum eSkillType)
    {
        RecvState(CHARACTER_STATE.STATE_TIPOFF);
        mTipOffEnum = eSkillType;

        SendJumpBallAnim();
        playTipOffAnim();
    }

    public void StateFlow_TipOff_ReboundStart()
    {
        // The rebound skill comes from where the ball lies relative to the facing direction. After
        // the bind state is reset, the ball bind time is read from that skill's MT_REBOUNDBALL
        // event.
        RecvState(CHARACTER_STATE.STATE_REBOUND);
        DirEnum charLocate = WhereLocate(mBallPos, mVecDir);
        mReBoundEnum = GetReboundSkill(charLocate);

        ResetReboundBindParam();
        m_fReboundBindBallTime = getMagicEventTime((int)mReBoundEnum, ActionKeyType.MT_REBOUNDBALL);

        Vector3 vecPos = mVecPos;
        // ExecReboundAction fills vecPos by ref, and the result is sent as tgtPos next to the
        // current position.
        ExecReboundAction(ref vecPos);
        
        TipOffAnimCmd cmd = new TipOffAnimCmd();
        cmd.charID = mID;
        cmd.fRotate = (int)mfRotateAim;
        cmd.animType = (int)mReBoundEnum;
        cmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
        cmd.tgtPos = MatchTinyUtil.SendMsgPos(vecPos);

        NetClient.Instance.Client_SendCommand<TipOffAnimCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.TIP_OFF_ANIM_CMD, cmd);

        playReboundAnim();
    }

    /// <summary>
    /// 发送抢球动作请求
    /// </summary>
    public void SendJumpBallAnim()
    {
        TipOffAnimCmd cmd = new TipOffAnimCmd();
        cmd.charID = mID;
        cmd.animType = (int)mTipOffEnum;
        cmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
        // Current and target positions are the same, so a jump ball carries no move.
        cmd.tgtPos = MatchTinyUtil.SendMsgPos(mVecPos);

        NetClient.Instance.Client_SendCommand<TipOffAnimCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.TIP_OFF_ANIM_CMD, cmd);
    }

    public void revJumpBallCmd(TipOffAnimCmd cmd)
    {
        if (!isMe)
        {
            RecvState(CHARACTER_STATE.STATE_TIPOFF);

            mTipOffEnum = (CharSkillTypeEnum)cmd.animType;

            // 位置
            SetMotionPos(MatchTinyUtil.ReceiveServerVec(cmd.tgtPos), false);
            playTipOffAnim();
        }
    }
    
    private void playTipOffAnim()
    {
        playSkillAnimation((int)mTipOffEnum);
    }

    public void revExChangeTipoffReboundCmd(ExchangeTipOffRebound cmd)
    {
        // REBOUND_STATE and EXCHANGE_TR_NONE forbid the jump ball, and TIP_OFF_STATE allows it;
        // any other state leaves mbCanJumpBall unchanged.
        if (cmd.state == ExchangeTR.REBOUND_STATE || cmd.state == ExchangeTR.EXCHANGE_TR_NONE)
            mbCanJumpBall = false;
        else if (cmd.state == ExchangeTR.TIP_OFF_STATE)
            mbCanJumpBall = true;
    }

    public void StateFlow_TipOffLoop()
    {
        playTipOffAnim();
    }

    //============ 顺崩 ================
    bool m_bCanTipOut
    {
        get
        {
            // Tip-out is allowed only while mBallState is STATE_LOSEBALL or STATE_USEBALL_SHOOT.
            return mBallState == BALL_STATE.STATE_LOSEBALL || mBallState == BALL_STATE.STATE_USEBALL_SHOOT;
        }
    }

    public void Event_TipOut()
    {
        if (!SkillConfig.TipOut)
        {
            return;
        }

        if (!isSkillFitOut(256ul, RalveRix.SkillType.SkillNormal))
        {
            return;
        }

        if (CharManager.IsNormalState(m_eCurState)
            && isMe
            && m_bCanTipOut
            && IsKeyDown(9))
        {
            InputSys.Instance.OnKeyUp_A();
            StateFlow_TipOutRequest();
        }
    }

    void StateFlow_TipOutRequest()
    {
        RecvState(CHARACTER_STATE.STATE_TIPOUT);
        mTipOutEnum = CharSkillTypeEnum.ReboundJumpAgain;

        // Reach and jump height grow with the jump and rebound stats; with jump 60 and rebound 70
        // they come to about 1.89 and 4.41.
        float suppporDist = LENGTH_MOVE_TIPOUT(StatJump, StatRebound);
        float supportHeight = LENGTH_JUMP_TIPOUT(StatJump, StatRebound);

        // While the ball is in use or being shot, the request is sent at once with success 0 and
        // no reach check.
        if (mBallState == BALL_STATE.STATE_USEBALL_SHOOT || mBallState == BALL_STATE.STATE_USEBALL)
        {
            //============= 预判被打断的可能性 ==================
            SendTipOutState(DirEnum.DIR_FRONT, 0);
            //===================================================
            return;
        }
        
        float triggerTime = 0;
        float enableTime = 0;
        int iSuccess = 1;

        Vector3 vecPos = Vector3.zero;
        // bTipOuted is set by revTipOutCmd after a successful tip-out, and the checks then use the
        // ball position.
        if (SingletonO<BasketBall>.Instance.bTipOuted)
        {
            vecPos = mBallPos;

            // 受篮板附近防起跳影响，不小于3.1m
            if (supportHeight < 3.1f)
            {
                supportHeight = 3.1f;
            }

            // 受极限出手距离影响
            suppporDist = suppporDist * 0.6f;
            
            // The reach limit is 0.6 of the stat value, so 1.89 becomes about 1.13. The ball
            // height must lie between 3.4 and the support height plus 0.6.
            if (GAGetDistance(vecPos, mVecPos) < suppporDist
                && vecPos.y < supportHeight + 0.6f
                && vecPos.y > 3.4f
                && IsFrontRim())
            {
                iSuccess = 1;
            }
            else
            {
                iSuccess = 0;
            }

            SendTipOutState(DirEnum.DIR_FRONT, 0);
        }
        else
        {
            // 盖帽接美式
            enableTime = getMagicEventTime((int)mReBoundEnum, ActionKeyType.MT_TIPINBALL);
            
            triggerTime = 0;

            bool bPass = false;
            //对方和身前方向上的一个角的差度区域

            float tracDir = GetYawTracePos(mRimPos);
            if (bPass)
            {
                iSuccess = 0;
                SendTipOutState(DirEnum.DIR_FRONT, iSuccess);
            }
            else
            {
                float distance = GAGetDistance(vecPos, mVecPos);
                bool isLocate = IsLocateInAngle(vecPos, mRimPos, mVecPos, 90f);
                
                if (isLocate 
                    && (distance < suppporDist) 
                    && (vecPos.y < supportHeight) 
                    && (vecPos.y > 1.8f))
                {
                    iSuccess = 1;
                }
                else
                {
                    iSuccess = 0;
                }
                
                SendTipOutState(DirEnum.DIR_FRONT, iSuccess);
            }
        }
    }

    public void SendTipOutState(DirEnum dirEnum,int nSuccess)
    {
        //=========== 目标位置 ==========
        Character passCharacter = GAGetPassPlayer();

        // When DecideProb(50.0f) passes, the aim points straight up at height 6. Otherwise it is a
        // direction of length 2 toward the pass target, or the basket direction turned 3.94 or 2.4
        // degrees about the up axis, with y then set to 6.
        Vector3 targetAimPos = Vector3.zero;
        if (DecideProb(50.0f))
        {
            targetAimPos.y = 6.0f;
        }
        else
        {
            //-------------- 调整方向------------
            Vector3 vecAvatarBasketDir = mRimPos - mVecPos;
            vecAvatarBasketDir.y = 0;
            vecAvatarBasketDir.Normalize();

            Vector3 vecAdjustDir = Vector3.zero;
            if (passCharacter != null)
            {
                Vector3 passCharacterPos = passCharacter.mVecPos;
                // This direction is normalized before y is replaced, so a height difference to the
                // pass target shortens its horizontal part.
                vecAdjustDir = passCharacterPos - mVecPos;
                vecAdjustDir.Normalize();
            }
            else if (DecideProb(50.0f))
            {
                Quaternion rotation = Quaternion.AngleAxis(3.94f, Vector3.up);
                vecAdjustDir = rotation * vecAvatarBasketDir;
            }
            else
            {
                Quaternion rotation = Quaternion.AngleAxis(2.4f, Vector3.up);
                vecAdjustDir = rotation * vecAvatarBasketDir;
            }

            //根据调整方向生成差值
            vecAdjustDir *= 2;

            //-----------------------------------
            targetAimPos = vecAdjustDir;
            targetAimPos.y = 6.0f;
        }

        //================
        Vector3 vecPos = mVecPos;
        vecPos.y = 0;

        // The curve starts on the ground, and its end stays there unless the skill is
        // ReboundJumpAgain, which StateFlow_TipOutRequest sets.
        Vector3 handleSrcPos = vecPos;
        Vector3 handleEndPos = handleSrcPos;
        handleSrcPos.y = 0;

        //调整终点方向   y=0固定
        Vector3 adjustDir = mAvatarObj.transform.forward;
        adjustDir.y = 0;
        adjustDir.Normalize();

        //调整终点距离
        if (mTipOutEnum == CharSkillTypeEnum.ReboundJumpAgain)
        {
            // The end is 0.7 units ahead along the flattened avatar forward: from (1, 0, 2) facing
            // +z it is (1, 0, 2.7).
            handleEndPos = mVecPos + adjustDir * 0.7f;
        }

        //=========== 军规起点方位实际传值
        setCurveSourcePos((int)mTipOutEnum,handleSrcPos);
        setCurveEndPos((int)mTipOutEnum,handleEndPos);
        setPositionChange();

        TipOutAnimCmd cmd = new TipOutAnimCmd();
        cmd.charID = mID;
        cmd.animType = (int)mTipOutEnum;

        // destCharID is filled only when a pass target exists.
        if (passCharacter != null)
        {
            cmd.destCharID = passCharacter.mID;
        }
        cmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
        cmd.tgtPos = MatchTinyUtil.SendMsgPos(handleEndPos);


        NetClient.Instance.Client_SendCommand<TipOutAnimCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.TIPOUT_ANIM_CMD, cmd);

        playTipOutAnim();

    }

    public void StateFlow_TipOutLoop()
    {
        playTipOutAnim();
    }

    public void revTipOutCmd(TipOutAnimCmd cmd)
    {
        // A success is recorded on the shared CharManager and BasketBall flags, so bTipOuted
        // switches later tip-out requests to the ball-position check.
        mTipOutSuccess = cmd.success;

        if (cmd.success)
        {
            CharManager.Instance.mIsSomeOneTipoutSuccess = true;
            BasketBall.Instance.bTipOuted = true;
        }

        // Remote characters replay the state, skill, curve and animation from the command.
        if (!isMe)
        {
            RecvState(CHARACTER_STATE.STATE_TIPOUT);

            mTipOutEnum = (CharSkillTypeEnum)cmd.animType;

            //=== 架撑方：：起点
            Vector3 vecPos3D = mVecPos;
            vecPos3D.y = 0;

            //=== 架撑方：： 架撑方向终点
            setCurveSourcePos((int)mTipOutEnum, vecPos3D);
            setCurveEndPos((int)mTipOutEnum, cmd.tgtPos);
            setPositionChange();

            playTipOutAnim();
        }

        // The game event is raised for every receiver, local or remote.
        CEventMgr.Instance.TriggerEvent(new CGameEvent(32));
    }

    void playTipOutAnim()
    {
        playSkillAnimation((int)mTipOutEnum);
    }

    void StateFlow_TipOutAnimEnd()
    {
        animFinishKeepAct();
    }

    private float LENGTH_MOVE_TIPOUT(float jumpValue, float reboundValue)
    {
        // For jump 60 and rebound 70: (60 + 161) / 4.5 * 0.015 + 1.06 = 1.797, and times 1.05 that
        // is about 1.89.
        return ((jumpValue + 2.3f * reboundValue) / 4.5f * 0.015f + 1.06f) * 1.05f;
    }

    private float LENGTH_JUMP_TIPOUT(float jumpValue, float reboundValue)
    {
        // For jump 60 and rebound 70: (60 + 210) / 4 * 0.022 + 2.8 = 4.285, and times 1.03 that is
        // about 4.41.
        return ((jumpValue + 3 * reboundValue) / 4 * 0.022f + 2.8f) * 1.03f;
    }

    enum GlowState
    {
        none = 0,
        toStrong,
        duration,
        toSmall,
    }

    public enum EvaluatType
    {
        none = 0,
        mvp,
        better,
        good,
    }

    public enum FakeAroundType
    {
        FAKE_NONE = 0,
        FAKE_ONE,
        FAKE_TWO,
        FAKE_THREE,
        /// <summary>
        /// FAKE_NONE to FAKE_THREE take the values 0 to 3, so count equals 4, the number of entries
        /// before it.
        /// </summary>
        count,
    };

    public enum FakeAroundStep
    {
        FAKE_NONE = 0,
        FAKE_FIRST,
        FAKE_SECOND,
        FAKE_THIRD,
        FAKE_END,
    }

    enum PassDir
    {
        None = 0,
        Normal,
        Front,
        FrontLeft,
        FrontRight,
        Left,
        Right,
        Back,
        BackLeft,
        BackRight,
        LongPass,
    }

    public class SendMoveData
    {
        public int speed;
        public int dir;
        public float destx;
        public float desty;
        /// <summary>
        /// mDest defaults to (1, 1, 1) rather than zero.
        /// </summary>
        public Vector3 mDest = Vector3.one;
    }
}
