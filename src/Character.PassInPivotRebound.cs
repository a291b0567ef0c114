/*
 * Carries out a character's passes, alley-oops, pass catches, pivots and rebounds. The local
 * character (isMe) makes its own choices: it picks a pass skill from the direction to the
 * receiver, chooses a pivot and sends a PivotAnimCmd, and judges whether a rebound attempt
 * succeeds before calling SendReboundState. Other characters replay the same actions from the rev*
 * server commands. The methods share state through mPassEnum, mPassInEnum, mPivotEnum, the pivot
 * rotation fields (fPivotRotateValue, nPivotRotateDir, pivotTime, pivotFoot) and the rebound
 * timers. confirmPivotActionParam must run before getPivotActionEndPos and the per-frame pivot
 * update, because both read the direction and the capped angle it leaves behind.
 */
using System;
using UnityEngine;

public partial class Character
{



    public void revAlleyoopPassCmd(Cmd.AllyoopRetAnimCmd cmd)
    {
        // Any result other than exactly 1 clears the manager-wide success flag, and this happens
        // for local and remote passers alike.
        SingletonO<CharManager>.Instance.mIsSomeOneAllyoopSuccess = cmd.result == 1;

        // The server's passout state, pass skill, rotation and position are replayed only for
        // remote characters, since the local passer has already set these up itself.
        if (isMe == false)
        {
            RecvState(Cmd.CHARACTER_STATE.STATE_PASSOUT);
            mPassEnum = (Cmd.CharSkillTypeEnum)cmd.passtype;

            SetMotionRotate(cmd.fRotate, false);
            SetMotionServerPos(cmd.curPos, false);
            playPassAnim();
        }

        // If the target id does not resolve to a character, the ball gets no flight parameters and
        // mPassInCharacterID keeps its previous value.
        Character passTarget = SingletonO<CharManager>.Instance.getCharacter(cmd.passtarget);
        if (passTarget != null)
        {
            PathPassParam passParam = new PathPassParam();

            // The ball path runs from this passer's ball bone to the receiver's middle-high catch
            // bone, using the alley-oop curve.
            passParam.mSourcePos = mBallLink.transform;
            passParam.mBallFlyType = PathPassParam.CurveMode.Alleyoop;
            passParam.mTargetPos = passTarget.mSkeletonCtrl.m_catchMiddleHigh;
            passParam.mSourceID = mID;
            passParam.mTargetID = passTarget.mID;

            // The server sends the flight time in milliseconds; for example, flyms 750 becomes
            // 0.75 seconds.
            passParam.mfFlyTime = (float)cmd.flyms / 1000;

            SingletonO<BasketBall>.Instance.setPassParam(passParam);

            // Stores the receiver so the catch side can find it later; revAlleYoopCmd and
            // revPassInCmd reset it to 0 when the catch starts.
            SingletonO<CharManager>.Instance.mPassInCharacterID = cmd.passtarget;
        }
    }

    private void playPassAnim()
    {
        // Plays the current pass skill at the movement animation ratio, unlike pivots, which use
        // m_fAniRatioPivot.
        playSkillAnimation((int)mPassEnum, m_fAniRatioMove);
    }

    //获取传球的线不同的曲线模式
    private PathPassParam.CurveMode getBallFlyTypeByPassType(Cmd.CharSkillTypeEnum passType)
    {
        // Normal high passes use the High curve and all eight fake-layup passes use High1; every
        // other skill, including the Kobe-move passes, falls through to a straight Line.
        switch (passType)
        {
            case Cmd.CharSkillTypeEnum.PassNormalHigh:
                return PathPassParam.CurveMode.High;
            case Cmd.CharSkillTypeEnum.PassFakeLayupNearFront:
            case Cmd.CharSkillTypeEnum.PassFakeLayupNearBack:
            case Cmd.CharSkillTypeEnum.PassFakeLayupNearLeft:
            case Cmd.CharSkillTypeEnum.PassFakeLayupNearRight:
            case Cmd.CharSkillTypeEnum.PassFakeLayupFarFront:
            case Cmd.CharSkillTypeEnum.PassFakeLayupFarBack:
            case Cmd.CharSkillTypeEnum.PassFakeLayupFarLeft:
            case Cmd.CharSkillTypeEnum.PassFakeLayupFarRight:
                return PathPassParam.CurveMode.High1;      
            default: return PathPassParam.CurveMode.Line;
        }
    }
    //欧洲步传球
    public void CallOverPass(bool isKobeMovePass = false)
    {
        // GetPassDir can return Front, which has no case here, so it takes the default branch and
        // gets the same skill ids as Normal.
        PassDir passDir = GetPassDir();
        switch (passDir)
        {
            case PassDir.Back:
                // Each direction has one numeric skill id for the plain pass and one for the
                // Kobe-move variant; only mPassEnum is set here, and nothing is played.
                mPassEnum = (Cmd.CharSkillTypeEnum)(isKobeMovePass ? 1040208 : 1040104);
                break;
            case PassDir.Normal:
                mPassEnum = (Cmd.CharSkillTypeEnum)(isKobeMovePass ? 1040205 : 1040101);
                break;
            case PassDir.Left:
                mPassEnum = (Cmd.CharSkillTypeEnum)(isKobeMovePass ? 1040206 : 1040102);
                break;
            case PassDir.Right:
                mPassEnum = (Cmd.CharSkillTypeEnum)(isKobeMovePass ? 1040207 : 1040103);
                break;
            default:
                mPassEnum = (Cmd.CharSkillTypeEnum)(isKobeMovePass ? 1040205 : 1040101);
                break;
        }
    }
    //长传球
    public void CallLongPass()
    {
        // The long pass and the very long pass both resolve to the same high normal pass skill.
        mPassEnum = Cmd.CharSkillTypeEnum.PassNormalHigh;
    }
    //超长传球
    public void CallVeryLongPass()
    {
        mPassEnum = Cmd.CharSkillTypeEnum.PassNormalHigh;
    }

    //普通传球
    public void CallMidllePass(bool isKobeMovePass = false)
    {
        // Uses the same direction table as CallOverPass, except that the Kobe-move ids are a
        // different set.
        PassDir passDir = GetPassDir();
        switch (passDir)
        {
            case PassDir.Back:
                mPassEnum = (Cmd.CharSkillTypeEnum)(isKobeMovePass ? 1040204 : 1040104);
                break;
            case PassDir.Normal:
                mPassEnum = (Cmd.CharSkillTypeEnum)(isKobeMovePass ? 1040201 : 1040101);
                break;
            case PassDir.Left:
                mPassEnum = (Cmd.CharSkillTypeEnum)(isKobeMovePass ? 1040202 : 1040102);
                break;
            case PassDir.Right:
                mPassEnum = (Cmd.CharSkillTypeEnum)(isKobeMovePass ? 1040203 : 1040103);
                break;
            default:
                mPassEnum = (Cmd.CharSkillTypeEnum)(isKobeMovePass ? 1040201 : 1040101);
                break;
        }
    }

    private PassDir GetPassDir()
    {
        // The pass direction is classified by the angle between the aim direction and the vector
        // to passother, and then by which side of the aim the target lies on.
        Vector3 targetVec = GetVector3(mVecPos, passother.mVecPos);
        // Vector3.Angle gives an unsigned value from 0 to 180, so the sign of the cross product's
        // y component is what tells left from right.
        float angle = Vector3.Angle(mVecDirAim, targetVec);
        float sigle = Vector3.Cross(mVecDirAim, targetVec).y;

        // For example, with aim (0,0,1) and target (-1,0,0), the angle is 90 and the cross y is
        // -1, so Left is returned as long as fBackwardAngle is above 90; a target at (1,0,0) gives
        // y +1, so Right.
        if (angle <= 45)
        {
            return PassDir.Front;
        }
        else if (angle >= fBackwardAngle)
        {
            return PassDir.Back;
        }
        else if (sigle < 0)
        {
            return PassDir.Left;
        }
        else
        {
            return PassDir.Right;
        }
    }

    private void ExecPassAction(ref Vector3 vecNewPos)
    {
		// Plain normal passes (see IsNeedStopMove) leave vecNewPos unchanged and start no curve
		// movement at all.
		if (IsNeedStopMove(mPassEnum))
        {
            return;
        }

        // The height is flattened first, so every step forward below stays on the ground plane.
        vecNewPos.y = 0;

        // The step forward along the aim depends on the skill family; for example, vecNewPos
        // (3,0.5,4) with aim (0,0,1) becomes (3,0,6) for a Kobe-move high pass.
        if (mPassEnum == Cmd.CharSkillTypeEnum.PassKobeMoveHighBack
            || mPassEnum == Cmd.CharSkillTypeEnum.PassKobeMoveHighFront
            || mPassEnum == Cmd.CharSkillTypeEnum.PassKobeMoveHighLeft
            || mPassEnum == Cmd.CharSkillTypeEnum.PassKobeMoveHighRight)
        {
            //如果是科比传球，向前2米是为了播放下一个动作
            vecNewPos = vecNewPos + mVecDirAim * 2f;
        }
        else if (mPassEnum == Cmd.CharSkillTypeEnum.PassKobeMoveBack
            || mPassEnum == Cmd.CharSkillTypeEnum.PassKobeMoveFront
            || mPassEnum == Cmd.CharSkillTypeEnum.PassKobeMoveLeft
            || mPassEnum == Cmd.CharSkillTypeEnum.PassKobeMoveRight)
        {
            //如果是科比传球，向前3米是为了播放下一个动作
            vecNewPos = vecNewPos + mVecDirAim * GOALUNDER_3SECOND;
        }
        else if (mPassEnum == Cmd.CharSkillTypeEnum.PassFakeLayupNearBack
            || mPassEnum == Cmd.CharSkillTypeEnum.PassFakeLayupNearFront
            || mPassEnum == Cmd.CharSkillTypeEnum.PassFakeLayupNearLeft
            || mPassEnum == Cmd.CharSkillTypeEnum.PassFakeLayupNearRight)
        {
            // Fake-layup passes step 1 unit forward, and the near and far variants use the same
            // distance.
            vecNewPos = vecNewPos + mVecDirAim * 1f;
        }
        else if (mPassEnum == Cmd.CharSkillTypeEnum.PassFakeLayupFarFront
            || mPassEnum == Cmd.CharSkillTypeEnum.PassFakeLayupFarBack
            || mPassEnum == Cmd.CharSkillTypeEnum.PassFakeLayupFarLeft
            || mPassEnum == Cmd.CharSkillTypeEnum.PassFakeLayupFarRight)
        {
            vecNewPos = vecNewPos + mVecDirAim * 1f;
        }
        else if (mPassEnum == Cmd.CharSkillTypeEnum.PassLeftDirveInLeft
            || mPassEnum == Cmd.CharSkillTypeEnum.PassLeftDirveInRight
            || mPassEnum == Cmd.CharSkillTypeEnum.PassBackDirveInLeft
            || mPassEnum == Cmd.CharSkillTypeEnum.PassBackDirveInRight
            || mPassEnum == Cmd.CharSkillTypeEnum.PassRightDirveInLeft
            || mPassEnum == Cmd.CharSkillTypeEnum.PassRightDirveInRight
            || mPassEnum == Cmd.CharSkillTypeEnum.PassFrontDirveInLeft
            || mPassEnum == Cmd.CharSkillTypeEnum.PassFrontDirveInRight)
        {
            // All eight drive-in pass variants step 1.4 units along the aim.
            vecNewPos = vecNewPos + mVecDirAim * 1.4f;
        }

        // If another character lies on the line from the current position to the planned end, the
        // end is rebuilt from the current position using COLL_BACK_FIX, and the skill-specific
        // step is dropped.
        if (CheckOtherCharacterIsLocateInLine(mVecPos, vecNewPos, 80))
        {
            vecNewPos = mVecPos + mVecDirAim * COLL_BACK_FIX;
        }

        // The height is flattened again because the collision fallback is built from mVecPos,
        // whose y may not be zero.
        vecNewPos.y = 0;

        // The curve runs from the current ground position to the chosen end; setPositionChange
        // then applies the new source and end.
        setCurveSourcePos((int)mPassEnum, new Vector3(mVecPos.x, 0, mVecPos.z));
        setCurveEndPos((int)mPassEnum, vecNewPos);

        setPositionChange();
    }

    public bool IsNeedRotateToTarget(Cmd.CharSkillTypeEnum eCurSkill)
    {
        // Only the two normal passes turn to face the target.
        return eCurSkill == Cmd.CharSkillTypeEnum.PassNormal || eCurSkill == Cmd.CharSkillTypeEnum.PassNormalHigh;
    }

    public bool IsNeedStopMove(Cmd.CharSkillTypeEnum eCurSkill)
    {
        // These five normal pass skills are the ones for which ExecPassAction skips its forward
        // movement.
        return eCurSkill == Cmd.CharSkillTypeEnum.PassNormal || eCurSkill == Cmd.CharSkillTypeEnum.PassNormalHigh || eCurSkill == Cmd.CharSkillTypeEnum.PassNormalBack || eCurSkill == Cmd.CharSkillTypeEnum.PassNormalLeft || eCurSkill == Cmd.CharSkillTypeEnum.PassNormalRight;
    }

    public bool IsPassEQSkill(Cmd.CharSkillTypeEnum eSkill)
    {
        // Returns true for the eight Kobe-move pass skills, in both their high and low variants
        // and all four directions.
        return eSkill == Cmd.CharSkillTypeEnum.PassKobeMoveBack || eSkill == Cmd.CharSkillTypeEnum.PassKobeMoveLeft
            || eSkill == Cmd.CharSkillTypeEnum.PassKobeMoveRight || eSkill == Cmd.CharSkillTypeEnum.PassKobeMoveFront
            || eSkill == Cmd.CharSkillTypeEnum.PassKobeMoveHighBack || eSkill == Cmd.CharSkillTypeEnum.PassKobeMoveHighFront
            || eSkill == Cmd.CharSkillTypeEnum.PassKobeMoveHighLeft || eSkill == Cmd.CharSkillTypeEnum.PassKobeMoveHighRight;
    }

    public bool IsPassAlleyoop(Cmd.CharSkillTypeEnum eSkill)
    {
        // Returns true for both alley-oop pass skills, the plain one and the three-point one.
        return eSkill == Cmd.CharSkillTypeEnum.AlleyoopPass3Point || eSkill == Cmd.CharSkillTypeEnum.AlleyoopPass;
    }

    public bool mIsPassInInGround
    {
        get
        {
            // True while catching a pass that revPassInCmd resolved as CatchPassFail, which is the
            // case that moves along a ground curve.
            return mCurState == Cmd.CHARACTER_STATE.STATE_PASSIN && mPassInEnum == Cmd.CharSkillTypeEnum.CatchPassFail;
        }
    }

    public bool mIsPassInInFly
    {
        get
        {
            // True during a pass-in that plays either fake alley-oop skill.
            return mCurState == Cmd.CHARACTER_STATE.STATE_PASSIN &&
                (mPassInEnum == Cmd.CharSkillTypeEnum.AlleyoopFake || mPassInEnum == Cmd.CharSkillTypeEnum.AlleyoopFake3Point);
        }
    }

    public void StateFlow_PassInLoop()
    {
        // Runs every frame of the pass-in state, and moves the character only when the skill
        // allows movement.
        playSkillAnimation((int)mPassInEnum);

        if (isSkillTypeCanMove(mPassInEnum))
        {
            excMoveAct();
        }

        // The alley-oop timer advances only for the plain AlleyoopFake; the three-point fake
        // leaves it unchanged.
        if (Cmd.CharSkillTypeEnum.AlleyoopFake == mPassInEnum)
        {
            mAllyoopElapsedTime += Time.deltaTime;
        }
    }

    public void revAlleYoopCmd(Cmd.AllyoopStartNotifyCmd cmd)
    {
        // Enters pass-in from the server's alley-oop start, then resets the pending receiver id
        // and the alley-oop timer before moving.
        RecvState(Cmd.CHARACTER_STATE.STATE_PASSIN);

        mPassInEnum = (Cmd.CharSkillTypeEnum)cmd.animType;

        //清空接到的id，主人是客户端，服务器基本不会下这个命令
        SingletonO<CharManager>.Instance.mPassInCharacterID = 0;
        mAllyoopElapsedTime = 0;

        SetMotionRotate(cmd.fRotate, false);
        // The curve starts at the current ground position and ends at the server's tgtPos; the
        // rotation is applied before it.
        setCurveSourcePos((int)mPassInEnum, new Vector3(mVecPos.x, 0, mVecPos.z));
        setCurveEndPos((int)mPassInEnum, cmd.tgtPos);

        setPositionChange();
        playSkillAnimation((int)mPassInEnum);

        // The alley-oop call-head event is raised once the animation has been started.
        CEventMgr.Instance.TriggerEvent(new CGameEvent(GameEventId.EVENT_ALLEYOOP_CALLHEAD));
    }

    public void revPassInCmd(Cmd.PassBallInNotifyCmd cmd)
    {
        // The server decides the catch animation, so the client enters pass-in directly even if it
        // did not reach that state on its own.
        RecvState(Cmd.CHARACTER_STATE.STATE_PASSIN);

        //这种情况是服务器没收到很多碰撞消息导致客户端没有走到passin状态，所以直接跳过播放，以服务器为准。
        mPassInEnum = (Cmd.CharSkillTypeEnum)cmd.animType;

        SingletonO<CharManager>.Instance.mPassInCharacterID = 0;

        SetMotionRotate(cmd.fRotate, false);

        // A failed catch moves along a curve to tgtPos, while any other catch snaps straight to
        // the server position.
        if (mPassInEnum == Cmd.CharSkillTypeEnum.CatchPassFail)
        {
            setCurveSourcePos((int)mPassInEnum, new Vector3(mVecPos.x, 0, mVecPos.z));
            setCurveEndPos((int)mPassInEnum, cmd.tgtPos);

            setPositionChange();
        }
        else
        {
            SetMotionServerPos(cmd.tgtPos, false);
        }

        playSkillAnimation((int)mPassInEnum);

        //加上传球成功的消息。
        if (cmd.nicePass)
        {
            // A nice pass always raises the success event; the head tip below also needs the
            // source character to be found.
            CEventMgr.Instance.TriggerEvent(new CGameEvent(GameEventId.EVENT_CATCHPASS_SUCCESS));
        }

        Character FromCharacter = SingletonO<CharManager>.Instance.getCharacter(cmd.fcharid);
        if (FromCharacter != null && cmd.nicePass)
        {
            PlayCharHeadTipEffect(HeadTip.NicePass);
        }
    }

    public void ClearPassInParam()
    {
        // Clears the alley-oop shot request and its timer together; revAlleYoopCmd resets only the
        // timer.
        ShouldAllyoopShoot = false;
        mAllyoopElapsedTime = 0;
    }

    //获取准备抓球的点
    private Transform getCatchBallPoint(ulong fromCharID, PathPassParam.CurveMode ballFlyType, int result)
    {
        // Only a High curve with a positive result uses the middle-high catch bone; every other
        // case uses the normal middle bone, and fromCharID is not read.
        if (PathPassParam.CurveMode.High == ballFlyType
            && result > 0)
        {
            return mSkeletonCtrl.m_catchMiddleHigh;
        }
        else
        {
            return mSkeletonCtrl.m_catchMiddleNormal;
        }
    }

    public void Event_Pivot(int nKeyCode)
    {
        // A key press can start a pivot only while attacking and while the character is in the
        // idle StandBoth pivot.
        if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK)
        {
            if (mPivotEnum == Cmd.CharSkillTypeEnum.StandBoth)
            {
                float fTurnToRotate = 0;
                Vector3 vTurnDirect = GetMoveKeyInputDir(nKeyCode, ref fTurnToRotate);
                // StandBothTurn180 is passed only as a request; StateFlow_PivotStart replaces it
                // with the turn that matches the actual rotation, or returns if there is none.
                StateFlow_PivotStart(Cmd.CharSkillTypeEnum.StandBothTurn180, fTurnToRotate);
            }
        }
    }

    public void StateFlow_PivotStart(Cmd.CharSkillTypeEnum eSkillType, float fTurnToRotate)
    {
        // The turn size is classified from the current aim rotation and the requested rotation.
        Cmd.RotateEnum vTurnDirect = GetRotateDirection(mfRotateAim, fTurnToRotate);
        // A turn request that needs no rotation is dropped, but a StandBoth start from
        // onPivotAnimEnd or a zero rotation still goes ahead.
        if (Cmd.CharSkillTypeEnum.StandBothTurn180 == eSkillType && Cmd.RotateEnum.ROTATE_0 == vTurnDirect)
        {
            return;
        }

        // This must run before getPivotActionEndPos, because it sets nPivotRotateDir and caps
        // fPivotRotateValue, and both of those values feed the end position.
        confirmPivotActionParam(vTurnDirect);

        // The turn is bucketed into skills: 45 degrees gives Turn45, 90 gives Turn90, and 135 or
        // 180 give Turn180. ROTATE_0 keeps the skill that was passed in.
        switch (vTurnDirect)
        {
            case Cmd.RotateEnum.ROTATE_0:
                break;
            case Cmd.RotateEnum.ROTATE_45_LEFT:
            case Cmd.RotateEnum.ROTATE_45_RIGHT:
                {
                    eSkillType = Cmd.CharSkillTypeEnum.StandBothTurn45;
                }
                break;
            case Cmd.RotateEnum.ROTATE_90_LEFT:
            case Cmd.RotateEnum.ROTATE_90_RIGHT:
                {
                    eSkillType = Cmd.CharSkillTypeEnum.StandBothTurn90;
                }
                break;
            case Cmd.RotateEnum.ROTATE_135_LEFT:
            case Cmd.RotateEnum.ROTATE_180_LEFT:
            case Cmd.RotateEnum.ROTATE_135_RIGHT:
            case Cmd.RotateEnum.ROTATE_180_RIGHT:
                {
                    eSkillType = Cmd.CharSkillTypeEnum.StandBothTurn180;
                }
                break;
        }

        if (Cmd.CharSkillTypeEnum.StandBothTurn180 == eSkillType || Cmd.CharSkillTypeEnum.StandBothTurn45 == eSkillType || Cmd.CharSkillTypeEnum.StandBothTurn90 == eSkillType)
        {
            // Sets the pivot state locally and sends the pivot to the server together with the
            // predicted end position, so remote clients can replay it through revPivotAnimCmd.
            mPivotEnum = eSkillType;
            RecvState(Cmd.CHARACTER_STATE.STATE_PIVOT);

            var poCmd = new Cmd.PivotAnimCmd();
            poCmd.charID = mID;
            poCmd.animType = (Int32)mPivotEnum;
            poCmd.rotateType = vTurnDirect;
            poCmd.fRotate = (Int32)mfRotate;
            // The rotation values are truncated to whole numbers when cast to Int32 for the
            // message.
            poCmd.changedRotate = (Int32)fPivotRotateValue;
            poCmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
            Vector3 vecEnd = getPivotActionEndPos(mVecPos, mPivotEnum);
            poCmd.tgtPos = MatchTinyUtil.SendMsgPos(vecEnd);
            SingletonO<NetClient>.Instance.Client_SendCommand<Cmd.PivotAnimCmd>((UInt32)Cmd.Command.SCENE_USER_PROTOCMD, (UInt32)Cmd.SceneUserParam.PIOVT_ANIM_CMD, poCmd);
        }
        else
        {
            // For skills that are not turns, such as StandBoth, the same state change and message
            // are sent; getPivotActionEndPos then rotates by whatever fPivotRotateValue holds,
            // which the ROTATE_0 cap keeps at or below zero.
            mPivotEnum = eSkillType;
            RecvState(Cmd.CHARACTER_STATE.STATE_PIVOT);

            var poCmd = new Cmd.PivotAnimCmd();
            poCmd.charID = mID;
            poCmd.animType = (Int32)mPivotEnum;
            poCmd.rotateType = vTurnDirect;
            poCmd.fRotate = (Int32)mfRotate;
            poCmd.changedRotate = (Int32)fPivotRotateValue;
            poCmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
            Vector3 vecEnd = getPivotActionEndPos(mVecPos, mPivotEnum);
            poCmd.tgtPos = MatchTinyUtil.SendMsgPos(vecEnd);
            SingletonO<NetClient>.Instance.Client_SendCommand<Cmd.PivotAnimCmd>((UInt32)Cmd.Command.SCENE_USER_PROTOCMD, (UInt32)Cmd.SceneUserParam.PIOVT_ANIM_CMD, poCmd); 
        }

        // The playback ratio for each turn skill; revPivotAnimCmd uses the same table so that
        // remote replay runs at the same speed.
        if (mPivotEnum == Cmd.CharSkillTypeEnum.StandBothTurn180)
        {
            m_fAniRatioPivot = 0.666666675f;    //6/9
        }
        else if (mPivotEnum == Cmd.CharSkillTypeEnum.StandBothTurn90)
        {
            m_fAniRatioPivot = 0.833333337f;    //5/6
        }
        else
        {
            m_fAniRatioPivot = 1.0f;
        }

        playPivotAnim();
    }


    public void StateFlow_PivotLoop()
    {
        // Each pivot frame refreshes the animation and then moves the body around the pivot foot.
        playPivotAnim();

        uptPivotActionRotate();
    }

    //枢纽动作播放完一遍，再做下一个枢纽动作。
    private void onPivotAnimEnd()
    {
		// If the character is still pivoting when the animation ends, it drops back to a StandBoth
		// pivot at its current rotation. The message is sent before clearPivotParam, so it still
		// carries the old rotation value.
		if (mCurState == Cmd.CHARACTER_STATE.STATE_PIVOT)
        {
            StateFlow_PivotStart(Cmd.CharSkillTypeEnum.StandBoth, mfRotate);
            clearPivotParam();
        }
    }

    public void revToPivotState()
    {
        // Only an attacking character can enter the idle pivot.
        if (mFSMPlay != FSM_PLAY.FSM_PLAY_ATTACK)
        {
            return;
        }
        mPivotEnum = Cmd.CharSkillTypeEnum.StandBoth;
        RecvState(Cmd.CHARACTER_STATE.STATE_PIVOT);
        var poCmd = new Cmd.PivotAnimCmd();
        poCmd.charID = mID;
        poCmd.animType = (Int32)mPivotEnum;
        poCmd.rotateType = Cmd.RotateEnum.ROTATE_0;
        poCmd.fRotate = (Int32)mfRotate;
        poCmd.changedRotate = 0;
        poCmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
        // An idle pivot has no rotation, so the target position matches the current position.
        poCmd.tgtPos = MatchTinyUtil.SendMsgPos(mVecPos);
        SingletonO<NetClient>.Instance.Client_SendCommand<Cmd.PivotAnimCmd>((UInt32)Cmd.Command.SCENE_USER_PROTOCMD, (UInt32)Cmd.SceneUserParam.PIOVT_ANIM_CMD, poCmd);
        playPivotAnim();
    }

    public void revPivotAnimCmd(Cmd.PivotAnimCmd cmd)
    {
		// The local character already ran this pivot in StateFlow_PivotStart, so the server's echo
		// is ignored.
		if(isMe)
        {
            return;
        }

        mPivotEnum = (Cmd.CharSkillTypeEnum)cmd.animType;
        RecvState(Cmd.CHARACTER_STATE.STATE_PIVOT);

        SetMotionRotate(cmd.fRotate, false);
        // The old pivot parameters are cleared first, and then the server's rotation amount and
        // direction are applied for turn skills.
        clearPivotParam();
        SetMotionServerPos(cmd.curPos, false);

        if (isPivotRotate)
        {
            fPivotRotateValue = cmd.changedRotate;
            confirmPivotActionParam(cmd.rotateType);
        }

        if (mPivotEnum == Cmd.CharSkillTypeEnum.StandBothTurn180)
        {
            m_fAniRatioPivot = 0.666666675f;    //6/9
        }
        else if (mPivotEnum == Cmd.CharSkillTypeEnum.StandBothTurn90)
        {
            m_fAniRatioPivot = 0.833333337f;    //5/6
        }
        else
        {
            m_fAniRatioPivot = 1.0f;
        } 
        

        playPivotAnim();
    }

    private void playPivotAnim()
    {
        // Plays the pivot skill at the ratio chosen for its turn size.
        playSkillAnimation((int)mPivotEnum, m_fAniRatioPivot);
    }



    public void StateFlow_PivotEnd()
    {
        // Only the local character commits the end of a pivot; remote characters wait for server
        // positions.
        if (isMe == false)
        {
            return;
        }

        //服务器是瞬间处理，所以客户端也这样做
        if (isPivotRotate)
        {
            // The turn's final yaw is committed in one step. A shot that was queued during the
            // pivot is then restarted, with its type chosen from the stored shoot state.
            SetMotionRotate(mEulerAngles.y, true);
            if (m_eShootState == Cmd.CHARACTER_STATE.STATE_SHOOT && m_eShootStateType == Cmd.CharSkillTypeEnum.ShootHook)
            {
                StateFlow_ShootStart(Cmd.CharSkillTypeEnum.ShootHook);
            }
            else if (m_eShootState == Cmd.CHARACTER_STATE.STATE_SHOOT &&
                (m_eShootStateType == Cmd.CharSkillTypeEnum.ShootNegativeNearLeft || m_eShootStateType == Cmd.CharSkillTypeEnum.ShootNegativeNearRight))
            {
                StateFlow_ShootStart(GetBehindShootType());
            }
            else if (m_eShootState == Cmd.CHARACTER_STATE.STATE_SHOOT &&
                (m_eShootStateType == Cmd.CharSkillTypeEnum.ShootNegativeMiddleLeft || m_eShootStateType == Cmd.CharSkillTypeEnum.ShootNegativeMiddleRight))
            {
                StateFlow_ShootStart(GetMovingJumpShootType());
            }
            else if (m_eShootState == Cmd.CHARACTER_STATE.STATE_SHOOT && m_eShootStateType == 0)
            {
                // A shoot state with no shoot type set falls back to a plain jump shot.
                CallJumpShoot();
            }
        }
    }

    /// <summary>
    ///检查转身的参数
    /// </summary>
    private void confirmPivotActionParam(Cmd.RotateEnum rotateEnum)
    {
        // Sets the turn sign (-1 for left, 1 for right, 0 for none) and only lowers
        // fPivotRotateValue down to the bucket's maximum; it never raises it. For example,
        // ROTATE_90_RIGHT with 120 gives a direction of 1 and a value of 90.
        switch (rotateEnum)
        {
            case Cmd.RotateEnum.ROTATE_0:
                {
                    nPivotRotateDir = 0;
                    if (fPivotRotateValue > 0)
                    {
                        fPivotRotateValue = 0;
                    }
                }
                break;
            case Cmd.RotateEnum.ROTATE_45_LEFT:
                {
                    nPivotRotateDir = -1;
                    if (fPivotRotateValue > 45)
                    {
                        fPivotRotateValue = 45;
                    }
                }
                break;
            case Cmd.RotateEnum.ROTATE_90_LEFT:
                {
                    nPivotRotateDir = -1;
                    if (fPivotRotateValue > 90)
                    {
                        fPivotRotateValue = 90;
                    }
                }
                break;
            case Cmd.RotateEnum.ROTATE_135_LEFT:
                {
                    nPivotRotateDir = -1;
                    // The 135-degree buckets are capped at fBackwardAngle instead of a fixed
                    // number.
                    if (fPivotRotateValue > fBackwardAngle)
                    {
                        fPivotRotateValue = fBackwardAngle;
                    }
                }
                break;
            case Cmd.RotateEnum.ROTATE_180_LEFT:
                {
                    nPivotRotateDir = -1;
                    if (fPivotRotateValue > 180)
                    {
                        fPivotRotateValue = 180;
                    }
                }
                break;
            case Cmd.RotateEnum.ROTATE_45_RIGHT:
                {
                    nPivotRotateDir = 1;
                    if (fPivotRotateValue > 45)
                    {
                        fPivotRotateValue = 45;
                    }
                }
                break;
            case Cmd.RotateEnum.ROTATE_90_RIGHT:
                {
                    nPivotRotateDir = 1;
                    if (fPivotRotateValue > 90)
                    {
                        fPivotRotateValue = 90;
                    }
                }
                break;
            case Cmd.RotateEnum.ROTATE_135_RIGHT:
                {
                    nPivotRotateDir = 1;
                    if (fPivotRotateValue > fBackwardAngle)
                    {
                        fPivotRotateValue = fBackwardAngle;
                    }
                }
                break;
            case Cmd.RotateEnum.ROTATE_180_RIGHT:
                {
                    nPivotRotateDir = 1;
                    if (fPivotRotateValue > 180)
                    {
                        fPivotRotateValue = 180;
                    }
                }
                break;
        }
    }

    /// <summary>
    ///是枢纽转身状态
    /// </summary>
    private bool isPivotRotate
    {
        get
        {
            // True only for the three turning pivot skills; StandBoth counts as not rotating.
            return (mPivotEnum == Cmd.CharSkillTypeEnum.StandBothTurn180) || (mPivotEnum == Cmd.CharSkillTypeEnum.StandBothTurn45) || (mPivotEnum == Cmd.CharSkillTypeEnum.StandBothTurn90);
        }
    }

    /// <summary>
    ///执行开始转身，根据动作帧获取转身的时间
    /// </summary>
    private void excPivotActionRotate()
    {
        // The turn duration is the gap between the skill's begin-rotate and end-rotate animation
        // events; for example, 0.2 and 0.7 give 0.5 before scaling.
        float fstarTime = getMagicEventTime((int)mPivotEnum, ActionKeyType.MT_BEGINROTATE);
        float fEndTime = getMagicEventTime((int)mPivotEnum, ActionKeyType.MT_ENDROTATE);

        pivotTime = fEndTime - fstarTime;

        // The 180 and 90 turns scale that duration by GOALUNDER_3SECOND and CanCutInMinDis
        // respectively; 45-degree turns keep the raw gap.
        if (mPivotEnum == Cmd.CharSkillTypeEnum.StandBothTurn180)
        {
            pivotTime *= GOALUNDER_3SECOND;
        }
        else if (mPivotEnum == Cmd.CharSkillTypeEnum.StandBothTurn90)
        {
            pivotTime *= CanCutInMinDis;
        }
        

        // Clearing this flag makes the next uptPivotActionRotate capture the pivot foot and the
        // starting geometry again.
        isInitPivotParam = false;
    }


    /// <summary>
    ///更新转身的角度,计算动态值，再加上开始的值的值，就能获取动态的角度
    /// </summary>
    private void uptPivotActionRotate()
    {
        // Non-turning pivots clear pivotFoot and do nothing else.
        if (isPivotRotate)
        {
            if (isInitPivotParam == false)
            {
                // On the first frame, the body's offset from the pivot foot is stored in the
                // character's own frame by undoing the current yaw. This lets later frames rotate
                // it to any absolute yaw.
                isInitPivotParam = true;

                InitPivotFoot();
                if (pivotFoot != null)
                {
                    fPivotRotateTheta = mfRotateAim;
                    // The angular speed spreads the whole turn over pivotTime; for example, 90
                    // degrees over 0.5 s gives 180 degrees per second, or about 3 degrees per
                    // frame at 60 fps.
                    fPivotRotateSpeed = fPivotRotateValue / pivotTime;
                    toPivotCenter = (mVecPos - pivotFoot.transform.position);
                    toPivotCenter.y = 0;
                    var c = Quaternion.AngleAxis(fPivotRotateTheta, Vector3.up);
                    c = Quaternion.Inverse(c);
                    toPivotCenter = c * toPivotCenter;
                    fPivotRadius = toPivotCenter.magnitude;
                    toPivotCenter.Normalize();
                    startPivotFootPos = pivotFoot.transform.position;
                    startPivotFootPos.y = 0;
                }
            }

            if (pivotFoot != null)
            {
                // Each frame advances the yaw in the turn direction, rotates the unit offset by
                // the new yaw, scales it by the radius and adds it to the fixed foot position. The
                // body therefore orbits the foot while facing the new yaw.
                fPivotRotateTheta += fPivotRotateSpeed * Time.deltaTime * nPivotRotateDir;
                Quaternion b = Quaternion.AngleAxis(fPivotRotateTheta, Vector3.up);
                Vector3 pivotCenter = b * toPivotCenter;
                pivotCenter *= fPivotRadius;
                pivotCenter = startPivotFootPos + pivotCenter;
                // Only the ground-plane position is orbited; the body keeps its current height.
                pivotCenter.y = mVecPos.y;
                SetMotionPos(pivotCenter);
                SetMotionRotate(fPivotRotateTheta, true);
            }
        }
        else
        {
            pivotFoot = null;
            return;
        }
    }

    /// <summary>
    ///获取枢纽结束的位置
    /// </summary>
    private Vector3 getPivotActionEndPos(Vector3 vecCurPos, Cmd.CharSkillTypeEnum skillEnum)
    {
        // These locals share names with the per-frame fields, so the fields stay untouched; only
        // pivotFoot is reset afterward.
        Vector3 toPivotCenter = Vector3.zero;
        Vector3 startPivotFootPos = Vector3.zero;
        float fPivotRadius = 0f;
        float fPivotRotateTheta = 0f;

        InitPivotFoot();

        if (pivotFoot != null)
        {
            // The start yaw is read from the avatar's local euler angles here, while the per-frame
            // update starts from mfRotateAim.
            fPivotRotateTheta = mAvatarObj.transform.localEulerAngles.y;
            toPivotCenter = (vecCurPos - pivotFoot.transform.position);
            toPivotCenter.y = 0;

            Quaternion a = Quaternion.AngleAxis(fPivotRotateTheta, Vector3.up);
            a = Quaternion.Inverse(a);
            toPivotCenter = a * toPivotCenter;
            fPivotRadius = toPivotCenter.magnitude;
            toPivotCenter.Normalize();
            startPivotFootPos = pivotFoot.transform.position;
            startPivotFootPos.y = 0;

            // Applies the full turn at once to predict where the body ends up. For example, a foot
            // at the origin, a body at (1,0,0) with yaw 0 and a 90-degree right turn give an end
            // of (0,0,-1).
            fPivotRotateTheta += fPivotRotateValue * nPivotRotateDir;
            Quaternion b = Quaternion.AngleAxis(fPivotRotateTheta, Vector3.up);
            Vector3 pivotCenter = b * toPivotCenter;
            pivotCenter *= fPivotRadius;
            pivotCenter = startPivotFootPos + pivotCenter;
            pivotCenter.y = vecCurPos.y;
            pivotFoot = null;
            return pivotCenter;
        }
        else
        {
            // With no pivot foot available, the predicted end is the current position.
            return vecCurPos;
        }
    }

    public bool mReboundSuccess
    {
        get
        {
            // Reports the flag set through ResetReboundBindParam; StateFlow_ReBoundLoop reads it
            // to decide whether to bind the ball.
            return m_bReboundSuccess;
        }
    }

    public void Event_Rebound()
    {
        // Rebounds can be disabled globally through SkillConfig, and only the local character
        // handles the rebound key.
        if (false == SkillConfig.Rebound)
        {
            return;
        }

        if (false == isMe)
        {
            return;
        }

        if (m_bCanRebound && CharManager.IsNormalState(mCurState) && IsKeyDown(eEVENT.INPUT_D))
        {
            //客户端发了5的消息，然后上面又紧接着客户端判定把5 up了，导致在显示层挂接上还有5keydown，显示层又会收到后面5的keyup。此处手动发一个5 keyup
            InputSys.Instance.OnKeyUp_D_();
            // The D key-up is sent by hand before the request; per the note above, this keeps the
            // display layer from being left with a key that still counts as held.
            StateFlow_ReboundRequest();
        }
    }

    private bool m_bCanRebound
    {
        get
        {
            // A defender can rebound only after losing the ball, while normal and offence play
            // always allow it.
            return mFSMPlay == FSM_PLAY.FSM_PLAY_NORMAL || mFSMPlay == FSM_PLAY.FSM_PLAY_OFFENCE ||
                   (mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE && mBallState == BALL_STATE.STATE_LOSEBALL);
        }
    }

    public void StateFlow_ReboundRequest()
    {
        // A character that is holding or shooting the ball still sends a rebound, but always as a
        // failed one facing front.
        if (mBallState == BALL_STATE.STATE_USEBALL_SHOOT ||
            mBallState == BALL_STATE.STATE_USEBALL)
        {
            SendReboundState(DirEnum.DIR_FRONT, false);
            return;
        }

        // Horizontal reach and jump height both come from the jump and rebound stats.
        float fMoveH = LENGTH_MOVE_REBOUND(StatJump, StatRebound);
        float fJumpH = LENGTH_JUMP_REBOUND(StatJump, StatRebound);
        float fRetainTime = 0;
        DirEnum vdir = DirEnum.DIR_NONE;
        bool bSuccessRebound = true;

        Vector3 vBallPos = Vector3.zero;

        bool bGoalTipIn = SingletonO<BasketBall>.Instance.bTipOuted;

        // Tip-out branch: the current ball position is checked against the reach shortened to 60
        // percent, a jump height of at least 3.1, and a rim-front check. For example, reach 5
        // becomes 3 and jump 2.8 rises to 3.1, so a ball at height 3.5 and distance 2.5 succeeds
        // only if IsFrontRim is true.
        if (bGoalTipIn)
        {
            vBallPos = SingletonO<BasketBall>.Instance.GetPos();

            if (fJumpH < 3.1f)
            {
                fJumpH = 3.1f;
            }

            float fBallDist = GAGetDistance(vBallPos, mVecPos);
            fMoveH = fMoveH * 0.6f;
            if (fBallDist < fMoveH && vBallPos.y < fJumpH + 0.6f && vBallPos.y > 3.4f && IsFrontRim())
            {
                bSuccessRebound = true;
            }
            else
            {
                bSuccessRebound = false;
            }

            vdir = WhereLocate(vBallPos, mVecDir);
            SendReboundState(vdir, bSuccessRebound);
        }
        else
        {
            // Otherwise, the ball position is predicted at the moment the rebound animation
            // reaches its catch event.
            fRetainTime = getMagicEventTime((int)mReBoundEnum, ActionKeyType.MT_REBOUNDBALL);

            bool bareBall = SingletonO<BasketBall>.Instance.GetLoseBallPosByDeltaTime(fRetainTime, ref vBallPos);

            vdir = WhereLocate(vBallPos, mVecDir);

            // If no ball position can be predicted, the attempt is sent as a failure.
            if (!bareBall)
            {
                bSuccessRebound = false;

                SendReboundState(vdir, false);
            }
            else
            {
                var charList = SingletonO<CharManager>.Instance.getBoxOutEnemys(mID);
                if (charList != null && charList.Count > 0)
                {
                    // A box-out enemy that fails the fBackwardAngle check and stands within 2
                    // units of the predicted ball forces an immediate failed rebound.
                    for (int i = 0; i < charList.Count; ++i)
                    {
                        var enemy = charList[i];
                        if (!IsLocateInAngle(mVecPos, enemy.mVecPos, mRimPos, fBackwardAngle))
                        {
                            //计算敌方和球的距离
                            Vector3 otherPlayerPos = enemy.mVecPos;
                            float dis = GAGetDistance(vBallPos, otherPlayerPos);

                            //Player 和球的距离小于 2 时需要正常跳抢篮板
                            if (dis < 2)
                            {
                                SendReboundState(vdir, false);
                                return;
                            }
                        }
                    }
                }

                float fBallDist = GAGetDistance(vBallPos, mVecPos);
                // Success needs the ball inside the 45-degree check relative to the rim, closer
                // than the reach, and at a height between 1.8 and the jump height, with both
                // bounds exclusive.
                bool bInShootingAngle = IsLocateInAngle(vBallPos, mRimPos, mVecPos, 45);
                if (bInShootingAngle && fBallDist < fMoveH && vBallPos.y < fJumpH && vBallPos.y > 1.8f)
                {
                    bSuccessRebound = true;
                }
                else
                {
                    bSuccessRebound = false;
                }

                SendReboundState(vdir, bSuccessRebound);
            }
        }
    }

    /// <summary>
    ///篮板播放阶段设置球已骨骼的形式跟随
    /// </summary>
    public void StateFlow_ReBoundLoop(float deltaTime = 0)
    {
        // The animation plays on every client, but only the local character advances the timer and
        // binds the ball.
        playReboundAnim();

        if (isMe)
        {
            // With the default deltaTime of 0, the timer does not advance.
            m_fReBoundElapsedTime += deltaTime;
            // After a successful rebound, the ball is bound once, as soon as the elapsed time
            // passes a positive bind time; m_bUniteBallAlready prevents the binding from
            // repeating.
            if (m_bReboundSuccess && m_fReboundBindBallTime > 0 && !m_bUniteBallAlready 
                && m_fReBoundElapsedTime > m_fReboundBindBallTime)
            {
                SingletonO<BasketBall>.Instance.uniteBallAtOnce(mID);
                m_bUniteBallAlready = true;
            } 
        }
    }

    public void StateFlow_ReBoundEnd()
    {
        // Timers and the success flag are cleared first; the character then moves if a move key is
        // held, and stands otherwise.
        ResetReboundBindParam();
        if (IsMoveKeyDown())
        {
            revToMoveState();
        }
        else
        {
            revToStandState();
        }
    }

    /// <summary>
    /// 仅由正常篮板,或成功取消
    /// </summary>
    private void ResetReboundBindParam(bool reboundRes = false)
    {
        // Every rebound timer and the bind flag go back to zero, and the success flag becomes
        // false unless true is passed in.
        m_fReBoundElapsedTime = 0;
        m_fReboundBindBallTime = 0;
        m_fReboundDelayPlay = 0;
        m_bUniteBallAlready = false;
        m_bReboundSuccess = reboundRes;
    }
}
