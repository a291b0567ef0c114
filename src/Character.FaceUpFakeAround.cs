/*
 * Runs a player character's face-up defence and fake-around post move as small state machines.
 * Each start routine records a skill enum, enters the matching character state, computes a target
 * position, sends a command to the server and plays the animation. The Recv methods repeat the
 * same steps for remote characters without sending anything. Per-frame Loop methods re-read input
 * only for the local character (isMe), and they choose the next skill, a shot or an exit.
 * Animation-end hooks use fakeStep and fakeType to chain alternating left and right turns, up to
 * three per move.
 */
using RalveRix;
using System;
using System.Collections.Generic;
using Track;
using UnityEngine;

public partial class Character
{
    /// <summary>
    /// Starts face-up with a skill type the caller has already chosen. The state is entered before
    /// mFaceUpEnum is set, and SendState_FaceUpAnim reads mFaceUpEnum, so the enum must be set
    /// before the send. The rotation is taken from Basketery.GetYaw of the current position, so the
    /// character's facing follows that call and not the input direction.
    /// </summary>
    public void StateFlow_FaceUpStart(Cmd.CharSkillTypeEnum eSkillType)
    {
        this.RecvState(Cmd.CHARACTER_STATE.STATE_FACEUP);
        this.mFaceUpEnum = eSkillType;
        this.SetMotionRotate(SingletonO<Basketery>.Instance.GetYaw(this.mVecPos, false), false);
        this.SendState_FaceUpAnim();
        this.playFaceUpAnim();
    }

    /// <summary>
    /// Handles a manual face-up request from the local player. It does nothing unless the face-up
    /// config is on, skill flag 2uL is fitted, and the character is in a normal state while
    /// defending against a ball in use.
    /// </summary>
    public void Event_FaceUp()
    {
        if (!SkillConfig.FaceUp)
        {
            return;
        }
        if (!this.isSkillFitOut(2uL, SkillType.SkillNormal))
        {
            return;
        }
        if (this.isMe)
        {
            if (CharManager.IsNormalState(this.mCurState))
            {
                if (this.m_bCanFaceUp)
                {
                    // Marks the face-up as manual, so a later key release can end it through
                    // StateFlow_FaceUpStop.
                    this.bCurFaceUp_isAuto = false;
                    this.StateFlow_FaceUpStart();
                    // The overlap check runs after the face-up state and animation are set up.
                    this.CheckOverlap(0, 0.8f);
                }
            }
        }
    }

    /// <summary>
    /// Handles automatic face-up. It needs skill flag 4294967296uL fitted and flag 2uL not fitted,
    /// so the manual and automatic paths never both fire for one character.
    /// </summary>
    public void Event_AutoFaceUp()
    {
        if (!this.isSkillFitOut(4294967296uL, SkillType.SkillNormal))
        {
            return;
        }
        if (this.isSkillFitOut(2uL, SkillType.SkillNormal))
        {
            return;
        }
        if (this.isMe)
        {
            if (CharManager.IsNormalState(this.mCurState))
            {
                if (this.m_bCanFaceUp)
                {
                    // Unlike the manual path, the auto path also needs the geometric test in
                    // CheckShouldFaceup to pass.
                    if (this.CheckShouldFaceup())
                    {
                        this.bCurFaceUp_isAuto = true;
                        this.StateFlow_FaceUpStart();
                        this.CheckOverlap(0, 0.8f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Resets the WA timer, the WA enable flag and the auto marker, so the next face-up starts as
    /// manual with no elapsed time.
    /// </summary>
    private void ClearFaceUpParam()
    {
        this.mElapsedTimeWA = 0f;
        this.mFaceupWAEnable = false;
        this.bCurFaceUp_isAuto = false;
    }

    /// <summary>
    /// Decides whether auto face-up should engage. The character must be farther from the rim than
    /// GOALUNDER_3SECOND, and its own defender must stand close and roughly between it and the rim.
    /// </summary>
    private bool CheckShouldFaceup()
    {
        if (this.mRimDistance <= GOALUNDER_3SECOND)
        {
            return false;
        }
        ulong defencerId;
        if (SingletonO<CharManager>.Instance.GetMyselfDefencer(out defencerId))
        {
            // A defender id that no longer resolves to a character counts as no face-up.
            Character defencer = SingletonO<CharManager>.Instance.getCharacter(defencerId);
            if (defencer == null)
            {
                return false;
            }
            // Both vectors are flattened to the ground plane so height does not change the angle
            // or the distance. For example, a defender 1.5 units away at a 30° angle between the
            // two vectors passes. The same angle at 2.0 units fails the 1.8 limit.
            Vector3 vecDefencerToRim = this.mRimPos - defencer.mVecPos;
            vecDefencerToRim.y = 0f;
            Vector3 vecDefencerToSelf = this.mVecPos - defencer.mVecPos;
            vecDefencerToSelf.y = 0f;
            return Vector3.Angle(vecDefencerToRim, vecDefencerToSelf) < 60f && vecDefencerToSelf.magnitude < 1.8f;
        }
        return false;
    }

    /// <summary>
    /// Sends the current face-up to the server. For speed moves, ExecFaceUpAction moves the vecPos
    /// copy to the end of the slide and also sets up the local movement curve. For every other
    /// type, tgtPos equals curPos.
    /// </summary>
    public void SendState_FaceUpAnim()
    {
        Vector3 vecPos = this.mVecPos;
        this.ExecFaceUpAction(ref vecPos);
        Cmd.FaceUpAnimCmd data = new Cmd.FaceUpAnimCmd
        {
            charid = this.mID,
            animtype = (int)this.mFaceUpEnum,
            fRotate = (int)this.mfRotateAim,
            curPos = MatchTinyUtil.SendMsgPos(this.mVecPos),
            tgtPos = MatchTinyUtil.SendMsgPos(vecPos)
        };
        SingletonO<NetClient>.Instance.Client_SendCommand<Cmd.FaceUpAnimCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.FACE_UP_ANIM_CMD, data, false);
    }

    /// <summary>
    /// Applies a face-up command received for a remote character. Local characters ignore their own
    /// echo because they already ran StateFlow_FaceUpStart.
    /// </summary>
    public void revFaceUpAnimCmd(Cmd.FaceUpAnimCmd cmd)
    {
        if (this.isMe)
        {
            return;
        }
        this.RecvState(Cmd.CHARACTER_STATE.STATE_FACEUP);
        this.mFaceUpEnum = (Cmd.CharSkillTypeEnum)cmd.animtype;
        this.SetMotionRotate((float)cmd.fRotate, false);
        // A speed move is rebuilt as a curve from where this client currently shows the character
        // to the sent target. Other types snap straight to the sent position.
        if (this.mFaceUpEnum == Cmd.CharSkillTypeEnum.FaceUpSpeedMoveLeft || this.mFaceUpEnum == Cmd.CharSkillTypeEnum.FaceUpSpeedMoveRight)
        {
            this.setCurveSourcePos((int)this.mFaceUpEnum, new Vector3(this.mVecPos.x, 0f, this.mVecPos.z));
            this.setCurveEndPos((int)this.mFaceUpEnum, cmd.tgtPos);
            this.setPositionChange();
        }
        else
        {
            this.SetMotionServerPos(cmd.curPos, false);
        }
        this.playFaceUpAnim();
    }

    /// <summary>
    /// Plays the animation for the current mFaceUpEnum at normal speed. The loop calls this every
    /// frame, so a change of enum switches the clip.
    /// </summary>
    private void playFaceUpAnim()
    {
        this.playSkillAnimation((int)this.mFaceUpEnum, 1f, false);
    }

    /// <summary>
    /// Starts face-up with a type chosen from the current move key. With no move key pressed, the
    /// type is FaceUpStand.
    /// </summary>
    public void StateFlow_FaceUpStart()
    {
        this.mFaceUpEnum = this.GetFaceUpSkillType();
        this.RecvState(Cmd.CHARACTER_STATE.STATE_FACEUP);
        this.SetMotionRotate(SingletonO<Basketery>.Instance.GetYaw(this.mVecPos, false), false);
        this.SendState_FaceUpAnim();
        this.playFaceUpAnim();
    }

    /// <summary>
    /// Face-up is allowed only while this character's play state is defence and the ball state is
    /// STATE_USEBALL or STATE_USEBALL_PASS.
    /// </summary>
    private bool m_bCanFaceUp
    {
        get
        {
            return this.mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE && (this.mBallState == BALL_STATE.STATE_USEBALL || this.mBallState == BALL_STATE.STATE_USEBALL_PASS);
        }
    }

    /// <summary>
    /// Runs once per frame during face-up. The input and exit checks run only for the local
    /// character. Movement and animation also run for remote characters, driven by the enum
    /// received in revFaceUpAnimCmd.
    /// </summary>
    public void StateFlow_FaceUpLoop()
    {
        if (this.isMe)
        {
            // When the ball condition no longer holds, a manual face-up can turn into a box-out.
            // This needs skill flag 8uL and key 12 held, and an automatic face-up never takes this
            // path.
            if (!this.m_bCanFaceUp)
            {
                if (this.isSkillFitOut(8uL, SkillType.SkillNormal))
                {
                    if (!this.bCurFaceUp_isAuto)
                    {
                        if (this.IsKeyDown(12))
                        {
                            this.StateFlow_BoxOutStart(Cmd.CharSkillTypeEnum.BoxOutStand);
                            return;
                        }
                    }
                }
                // The face-up ends only when the play state leaves defence. If only the ball state
                // changed, the face-up keeps running.
                if (this.mFSMPlay != FSM_PLAY.FSM_PLAY_DEFENCE)
                {
                    this.StateFlow_FaceUpStop(false);
                    return;
                }
            }
            // Speed moves are committed slides, so they skip the re-selection below until they
            // end.
            if (this.mFaceUpEnum != Cmd.CharSkillTypeEnum.FaceUpSpeedMoveLeft && this.mFaceUpEnum != Cmd.CharSkillTypeEnum.FaceUpSpeedMoveRight)
            {
                if (this.bCurFaceUp_isAuto)
                {
                    // An automatic face-up is checked again every frame and stops as soon as its
                    // geometry test fails.
                    if (!this.CheckShouldFaceup())
                    {
                        this.StateFlow_FaceUpStop(false);
                        return;
                    }
                }
                Cmd.CharSkillTypeEnum faceUpSkillType = this.GetFaceUpSkillType();
                // Changing into or out of FaceUpStand restarts the state and sends a new command.
                // Changing between move directions only updates the enum locally, with no network
                // message.
                if (faceUpSkillType == Cmd.CharSkillTypeEnum.FaceUpStand || this.mFaceUpEnum == Cmd.CharSkillTypeEnum.FaceUpStand)
                {
                    if (faceUpSkillType != this.mFaceUpEnum)
                    {
                        this.StateFlow_FaceUpStart(faceUpSkillType);
                    }
                }
                else
                {
                    this.mFaceUpEnum = faceUpSkillType;
                }
            }
        }
        // For movable types, the character moves first. Then the enum is reset from the direction
        // to mVecPosAim, which can override the input-based choice made above.
        if (this.isSkillTypeCanMove(this.mFaceUpEnum))
        {
            this.excMoveAct();
            this.UpdateFaceUpSkillEnum(this.mVecPosAim);
        }
        this.playFaceUpAnim();
    }

    /// <summary>
    /// Turns the character toward Basketery's yaw and sets the move enum from the direction of
    /// travel. If the target matches the position in x and z, the current enum is kept.
    /// </summary>
    public void UpdateFaceUpSkillEnum(Vector3 vecTarPos)
    {
        this.SetMotionRotate(SingletonO<Basketery>.Instance.GetYaw(this.mVecPos, false), false);
        if (Mathf.Approximately(vecTarPos.x, this.mVecPos.x) && Mathf.Approximately(vecTarPos.z, this.mVecPos.z))
        {
            return;
        }
        Vector3 direction = vecTarPos - this.mVecPos;
        // The mapping is FRONT to MoveBackward and BACK to MoveForward. The same mapping appears
        // in GetFaceUpSkillType, and the two must stay in step. A DirEnum value that is not
        // handled leaves mFaceUpEnum as it is.
        DirEnum postDirection = this.GetPostDirection(direction, this.mVecPos, this.mRimPos);
        switch (postDirection)
        {
            case DirEnum.DIR_POST_FRONT:
                this.mFaceUpEnum = Cmd.CharSkillTypeEnum.FaceUpMoveBackward;
                break;
            case DirEnum.DIR_POST_BACK:
                this.mFaceUpEnum = Cmd.CharSkillTypeEnum.FaceUpMoveForward;
                break;
            case DirEnum.DIR_POST_LEFT:
                this.mFaceUpEnum = Cmd.CharSkillTypeEnum.FaceUpMoveLeftward;
                break;
            case DirEnum.DIR_POST_RIGHT:
                this.mFaceUpEnum = Cmd.CharSkillTypeEnum.FaceUpMoveRightward;
                break;
        }
    }

    /// <summary>
    /// Does something only for the two speed-move types. Every other type leaves vecNewPos
    /// unchanged.
    /// </summary>
    private void ExecFaceUpAction(ref Vector3 vecNewPos)
    {
        if (this.mFaceUpEnum == Cmd.CharSkillTypeEnum.FaceUpSpeedMoveRight || this.mFaceUpEnum == Cmd.CharSkillTypeEnum.FaceUpSpeedMoveLeft)
        {
            Vector3 vecToRim = Character.GetVector3(this.mVecPos, this.mRimPos);
            // The side axis is the cross product of the rim vector from GetVector3 with world up.
            // If that vector points along +z, the axis is (-1,0,0): SpeedMoveRight then aims 2.5
            // units toward -x, and SpeedMoveLeft aims 2.5 units toward +x.
            Vector3 vecSide = Vector3.Cross(vecToRim, Vector3.up);
            vecSide.Normalize();
            if (this.mFaceUpEnum == Cmd.CharSkillTypeEnum.FaceUpSpeedMoveRight)
            {
                vecNewPos += vecSide * 2.5f;
            }
            else if (this.mFaceUpEnum == Cmd.CharSkillTypeEnum.FaceUpSpeedMoveLeft)
            {
                vecNewPos -= vecSide * 2.5f;
            }
            // The curve starts from the current position with height set to 0. setPositionChange
            // starts the movement along that curve locally.
            this.setCurveSourcePos((int)this.mFaceUpEnum, new Vector3(this.mVecPos.x, 0f, this.mVecPos.z));
            this.setCurveEndPos((int)this.mFaceUpEnum, vecNewPos);
            this.setPositionChange();
        }
    }

    /// <summary>
    /// Maps the held move key to a face-up type relative to the post direction. It returns
    /// FaceUpStand when no move key is held or the direction matches none of the four cases.
    /// </summary>
    private Cmd.CharSkillTypeEnum GetFaceUpSkillType()
    {
        int commandKey = 0;
        Cmd.CharSkillTypeEnum result = Cmd.CharSkillTypeEnum.FaceUpStand;
        if (this.IsMoveKeyDown(ref commandKey))
        {
            float fKeyRotate = 0f;
            Vector3 moveKeyInputDir = this.GetMoveKeyInputDir(commandKey, ref fKeyRotate);
            DirEnum postDirection = this.GetPostDirection(moveKeyInputDir, this.mVecPos, this.mRimPos);
            switch (postDirection)
            {
                case DirEnum.DIR_POST_FRONT:
                    result = Cmd.CharSkillTypeEnum.FaceUpMoveBackward;
                    break;
                case DirEnum.DIR_POST_BACK:
                    result = Cmd.CharSkillTypeEnum.FaceUpMoveForward;
                    break;
                case DirEnum.DIR_POST_LEFT:
                    result = Cmd.CharSkillTypeEnum.FaceUpMoveLeftward;
                    break;
                case DirEnum.DIR_POST_RIGHT:
                    result = Cmd.CharSkillTypeEnum.FaceUpMoveRightward;
                    break;
            }
        }
        return result;
    }

    /// <summary>
    /// Ends a face-up and returns to the move or stand state. isKeyMode is true for a key release:
    /// an automatic face-up ignores key releases, and only calls with false (from the loop) end it.
    /// Speed moves are never stopped here. They end through StateFlow_FaceUpEnd.
    /// </summary>
    public void StateFlow_FaceUpStop(bool isKeyMode = true)
    {
        if (!this.isMe)
        {
            return;
        }
        if (isKeyMode && this.bCurFaceUp_isAuto)
        {
            return;
        }
        if (this.mFaceUpEnum == Cmd.CharSkillTypeEnum.FaceUpSpeedMoveLeft || this.mFaceUpEnum == Cmd.CharSkillTypeEnum.FaceUpSpeedMoveRight)
        {
            return;
        }
        // The exit state follows the current input, so a held move key goes straight into moving.
        if (this.IsMoveKeyDown())
        {
            this.revToMoveState();
        }
        else
        {
            this.revToStandState();
        }
    }

    /// <summary>
    /// Handles the end of a face-up animation, which matters only for speed moves. With key 12
    /// still held, the WA state is reset and a new face-up starts from current input. Otherwise the
    /// final pose is kept.
    /// </summary>
    public void StateFlow_FaceUpEnd()
    {
        if (this.mFaceUpEnum == Cmd.CharSkillTypeEnum.FaceUpSpeedMoveRight || this.mFaceUpEnum == Cmd.CharSkillTypeEnum.FaceUpSpeedMoveLeft)
        {
            if (this.IsKeyDown(12))
            {
                this.mFaceupWAEnable = false;
                this.mElapsedTimeWA = 0f;
                this.StateFlow_FaceUpStart();
            }
            else
            {
                this.animFinishKeepAct();
            }
        }
    }

    /// <summary>
    /// Checks, for the local character only, its contact with every other character closer than
    /// CanCutInMinDis. This resolves back-down pushes against it.
    /// </summary>
    public void Collision_FaceUp(float fTimeDelta)
    {
        if (!this.isMe)
        {
            return;
        }
        Vector3 vecOtherPos = Vector3.zero;
        Vector3 vecFromOther = Vector3.zero;
        Vector3 vecPos = Vector3.zero;
        float fDistance = 0f;
        List<Character> listCharacters = SingletonO<CharManager>.Instance.getListCharacters();
        for (int i = 0; i < listCharacters.Count; i++)
        {
            Character other = listCharacters[i];
            if (this.mID != other.mID)
            {
                Cmd.CHARACTER_STATE mCurState = other.mCurState;
                Cmd.CharSkillTypeEnum mCurStateType = other.mCurStateType;
                FSM_PLAY mFSMPlay = other.mFSMPlay;
                vecOtherPos = other.mVecPos;
                vecFromOther = this.mVecPos - vecOtherPos;
                vecFromOther.y = 0f;
                fDistance = vecFromOther.magnitude;
                // The distance is read before normalizing. Two characters at the same x/z give a
                // zero direction, so the push below then moves nothing.
                vecFromOther.Normalize();
                if (fDistance < Character.CanCutInMinDis)
                {
                    if (mCurState == Cmd.CHARACTER_STATE.STATE_BACKDOWN)
                    {
                        if (mCurStateType == Cmd.CharSkillTypeEnum.BackDownMove)
                        {
                            Vector3 direction = this.mRimPos - vecOtherPos;
                            // A stop is tried only if this character is on the front side of the
                            // attacker's back-down direction, as judged by GetDirection2Dir.
                            if (this.GetDirection2Dir(direction, vecOtherPos, this.mVecPos) == DirEnum.DIR_POST_FRONT)
                            {
                                direction.y = 0f;
                                direction.Normalize();
                                // The chance of winning the stop grows with the attacker's
                                // strength relative to this character's. With equal strengths it
                                // is 1 * 20 + 20 = 40. If that roll fails, the coach skill gets
                                // its own roll with the same value before the stop is lost.
                                float fStopProb = other.StatStr / this.StatStr * 20f + 20f;
                                if (DecideProb(fStopProb, 0f))
                                {
                                    this.StateFlow_BackDownStart(Cmd.CharSkillTypeEnum.BackDownStopVictory, other.mID);
                                }
                                else if (this.isCoachSkill(RalveRix.CoachSkill.Skill_BackDown_Resist, fStopProb))
                                {
                                    this.StateFlow_BackDownStart(Cmd.CharSkillTypeEnum.BackDownStopVictory, other.mID);
                                }
                                else
                                {
                                    this.StateFlow_BackDownStart(Cmd.CharSkillTypeEnum.BackDownStopLose, other.mID);
                                }
                            }
                        }
                        else if (mCurStateType == Cmd.CharSkillTypeEnum.BackDownStopLose)
                        {
                            // While the attacker is in BackDownStopLose, this character is pushed
                            // 0.5 units directly away from it on each call.
                            vecPos = this.mVecPos + vecFromOther * 0.5f;
                            this.SetMotionPos(vecPos, false);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// True while in the fake-around state, except during the initial StandBothLiftBall pose, which
    /// means the turn moves are playing.
    /// </summary>
    private bool mIsFakeAroundInFly
    {
        get
        {
            return this.m_eCurState == Cmd.CHARACTER_STATE.STATE_FAKEAROUND && this.mFakeAroundEnum != Cmd.CharSkillTypeEnum.StandBothLiftBall;
        }
    }

    /// <summary>
    /// Clears the active flag and the per-round allowance. Event_FakeAround then refuses to start
    /// until canFakeAroundInThisRound is set true again.
    /// </summary>
    private void ClearFakeAroundParam()
    {
        this.IsActiveState = false;
        this.canFakeAroundInThisRound = false;
    }

    /// <summary>
    /// Tries to start a fake-around. It needs the per-round allowance, skill flag 2048uL fitted, a
    /// profession other than PRO_PG, and a move key held toward DIR_POST_BACK. It returns true only
    /// when the move starts.
    /// </summary>
    public bool Event_FakeAround(bool isActiveState = false)
    {
        if (!this.canFakeAroundInThisRound)
        {
            return false;
        }
        if (!this.isSkillFitOut(2048uL, SkillType.SkillNormal))
        {
            return false;
        }
        if (this.mProfession == Cmd.UserProfession.PRO_PG)
        {
            return false;
        }
        int commandKey = 0;
        if (this.IsMoveKeyDown(ref commandKey))
        {
            float fKeyRotate = 0f;
            Vector3 moveKeyInputDir = this.GetMoveKeyInputDir(commandKey, ref fKeyRotate);
            if (this.GetPostDirection(moveKeyInputDir, this.mVecPos, this.mRimPos) == DirEnum.DIR_POST_BACK)
            {
                // The allowance is used up here, so a second fake-around in the same round fails
                // until it is reset.
                this.IsActiveState = isActiveState;
                this.canFakeAroundInThisRound = false;
                Vector3 vecRimToSelf = Character.GetVector3(this.mRimPos, this.mVecPos);
                vecRimToSelf.Normalize();
                this.StateFlow_FakeAroundAwake(vecRimToSelf);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Starts the move in the lift-ball pose. fakeAroundSrcPos (height 0) and fakeAroundSrcDir are
    /// recorded once here, and every later turn measures its input and target from them, not from
    /// the moving position. The move-key state is reset so the held key does not count as the next
    /// turn's input.
    /// </summary>
    public void StateFlow_FakeAroundAwake(Vector3 dir)
    {
        this.fakeStep = Character.FakeAroundStep.FAKE_FIRST;
        this.fakeType = Character.FakeAroundType.FAKE_ONE;
        this.SetMotionRotate(Common.GetYaw(-dir), true);
        this.fakeAroundSrcPos = this.mVecPos;
        this.fakeAroundSrcPos.y = 0f;
        this.fakeAroundSrcDir = -this.mVecDir;
        this.resetMoveKeyDown();
        this.StateFlow_FakeAroundStart(Cmd.CharSkillTypeEnum.StandBothLiftBall);
    }

    /// <summary>
    /// Enters the fake-around state with the given skill. Only the local character sends the
    /// command. Remote characters reach the same state through RecvFakeAroundCmd.
    /// </summary>
    public void StateFlow_FakeAroundStart(Cmd.CharSkillTypeEnum eSkillType = Cmd.CharSkillTypeEnum.StandBothLiftBall)
    {
        this.RecvState(Cmd.CHARACTER_STATE.STATE_FAKEAROUND);
        this.mFakeAroundEnum = eSkillType;
        if (this.isMe)
        {
            this.StateFlow_SendFakeAroundCmd();
        }
        this.PlayFakeAroundAnim();
    }

    /// <summary>
    /// tgtPos comes from ExecFakeAroundAction, which also sets up the local movement curve. For
    /// StandBothLiftBall it stays the current position.
    /// </summary>
    public void StateFlow_SendFakeAroundCmd()
    {
        Cmd.FakeTurnAroundCmd fakeTurnAroundCmd = new Cmd.FakeTurnAroundCmd();
        fakeTurnAroundCmd.charid = this.mID;
        fakeTurnAroundCmd.curPos = MatchTinyUtil.SendMsgPos(this.mVecPos);
        fakeTurnAroundCmd.fRotate = (int)this.mfRotateAim;
        Vector3 vecPos = this.mVecPos;
        this.ExecFakeAroundAction(ref vecPos);
        fakeTurnAroundCmd.tgtPos = MatchTinyUtil.SendMsgPos(vecPos);
        fakeTurnAroundCmd.animType = (int)this.mFakeAroundEnum;
        SingletonO<NetClient>.Instance.Client_SendCommand<Cmd.FakeTurnAroundCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.FAKE_TURN_AROUND_CMD, fakeTurnAroundCmd, false);
    }

    /// <summary>
    /// Rebuilds a remote fake-around. On a lift-ball command it snaps position and rotation and
    /// records the source point and direction. fakeStep and fakeType stay NONE, so on this client
    /// each animation end drops straight to the stand state.
    /// </summary>
    public void RecvFakeAroundCmd(Cmd.FakeTurnAroundCmd cmd)
    {
        if (this.isMe)
        {
            return;
        }
        this.RecvState(Cmd.CHARACTER_STATE.STATE_FAKEAROUND);
        this.mFakeAroundEnum = (Cmd.CharSkillTypeEnum)cmd.animType;
        if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.StandBothLiftBall)
        {
            this.fakeStep = Character.FakeAroundStep.FAKE_NONE;
            this.fakeType = Character.FakeAroundType.FAKE_NONE;
            this.SetMotionPos(MatchTinyUtil.ReceiveServerVec(cmd.curPos), true);
            this.SetMotionRotate((float)cmd.fRotate, true);
            this.fakeAroundSrcDir = -this.mVecDir;
            this.fakeAroundSrcPos = this.mVecPos;
            this.fakeAroundSrcPos.y = 0f;
        }
        // Turn targets are computed again from the locally stored source, and cmd.tgtPos is not
        // used.
        Vector3 vecPos = this.mVecPos;
        this.ExecFakeAroundAction(ref vecPos);
        this.PlayFakeAroundAnim();
    }

    public void PlayFakeAroundAnim()
    {
        this.playSkillAnimation((int)this.mFakeAroundEnum, 1f, false);
    }

    /// <summary>
    /// Runs once per frame. Only the local character in the lift-ball pose with a move key held can
    /// branch out. Each branch that starts a new action returns before the animation call at the
    /// bottom, and every other case just replays the current animation.
    /// </summary>
    public void StateFlow_FakeAroundLoop()
    {
        if (this.isMe)
        {
            if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.StandBothLiftBall)
            {
                int commandKey = 0;
                if (this.IsMoveKeyDown(ref commandKey))
                {
                    if (this.IsLocateBehindShootRegion())
                    {
                        if (SingletonO<CharManager>.Instance.canScore)
                        {
                            // Behind the shoot region, the character turns to face along -mVecDir.
                            // A clockwise turn to the rim shoots at once. Otherwise it first
                            // pivots 180° toward the rim, and the shot is stored in
                            // m_eShootStateType and m_eShootState.
                            this.mShootSet = Cmd.ShootSet.SHOOT_POSTUNDER;
                            this.SetMotionRotate(Common.GetYaw(-this.mVecDir), false);
                            Cmd.RotateEnum rotateDirection = this.GetRotateDirection(this.mfRotateAim, this.GetYawTracePos(this.mRimPos));
                            if (rotateDirection == Cmd.RotateEnum.ClockWsie)
                            {
                                this.CallNegativeNearShoot();
                            }
                            else
                            {
                                this.m_eShootStateType = Cmd.CharSkillTypeEnum.ShootNegativeNearLeft;
                                this.m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
                                this.StateFlow_PivotStart(Cmd.CharSkillTypeEnum.StandBothTurn180, this.GetYawTracePos(this.mRimPos));
                            }
                            return;
                        }
                    }
                    else
                    {
                        // In the moving shoot region, the same turn-then-shoot logic runs with the
                        // middle-range shots.
                        if (this.IsLocateMovingShootRegion())
                        {
                            if (SingletonO<CharManager>.Instance.canScore)
                            {
                                this.mShootSet = Cmd.ShootSet.SHOOT_POSTSIDE;
                                this.SetMotionRotate(Common.GetYaw(-this.mVecDir), false);
                                Cmd.RotateEnum rotateDirection = this.GetRotateDirection(this.mfRotateAim, this.GetYawTracePos(this.mRimPos));
                                if (rotateDirection == Cmd.RotateEnum.ClockWsie)
                                {
                                    this.CallNegativeMiddleShoot();
                                }
                                else
                                {
                                    this.m_eShootStateType = Cmd.CharSkillTypeEnum.ShootNegativeMiddleLeft;
                                    this.m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
                                    this.StateFlow_PivotStart(Cmd.CharSkillTypeEnum.StandBothTurn180, this.GetYawTracePos(this.mRimPos));
                                }
                                return;
                            }
                        }
                        else
                        {
                            // Within post-layup reach for the current jump stat, a left or right
                            // key relative to the recorded source point starts a near turn.
                            if (this.mRimDistance <= this.LENGTH_POST_LAYUP(this.StatJump, false))
                            {
                                float fKeyRotate = 0f;
                                Vector3 moveKeyInputDir = this.GetMoveKeyInputDir(commandKey, ref fKeyRotate);
                                DirEnum postDirection = this.GetPostDirection(moveKeyInputDir, this.fakeAroundSrcPos, this.mRimPos);
                                if (postDirection == DirEnum.DIR_POST_LEFT)
                                {
                                    this.fakeStep = Character.FakeAroundStep.FAKE_FIRST;
                                    this.fakeType = Character.FakeAroundType.FAKE_ONE;
                                    this.resetMoveKeyDown();
                                    this.StateFlow_FakeAroundStart(Cmd.CharSkillTypeEnum.DirveInURTurnNearLeft);
                                    return;
                                }
                                if (postDirection == DirEnum.DIR_POST_RIGHT)
                                {
                                    this.fakeStep = Character.FakeAroundStep.FAKE_FIRST;
                                    this.fakeType = Character.FakeAroundType.FAKE_ONE;
                                    this.resetMoveKeyDown();
                                    this.StateFlow_FakeAroundStart(Cmd.CharSkillTypeEnum.DirveInURTurnNearRight);
                                    return;
                                }
                            }
                            else
                            {
                                // Beyond 11.8 units from the rim, any move key starts a super-far
                                // shot, if scoring is allowed. Between layup reach and 11.8, left
                                // or right starts a far turn. Any other direction does nothing.
                                if (this.mRimDistance > 11.8f)
                                {
                                    if (SingletonO<CharManager>.Instance.canScore)
                                    {
                                        this.mShootSet = Cmd.ShootSet.SHOOT_HALF;
                                        this.StateFlow_ShootStart(Cmd.CharSkillTypeEnum.ShootSuperFar);
                                        return;
                                    }
                                }
                                else
                                {
                                    float fKeyRotate = 0f;
                                    Vector3 moveKeyInputDir = this.GetMoveKeyInputDir(commandKey, ref fKeyRotate);
                                    DirEnum postDirection = this.GetPostDirection(moveKeyInputDir, this.fakeAroundSrcPos, this.mRimPos);
                                    if (postDirection == DirEnum.DIR_POST_LEFT)
                                    {
                                        this.fakeStep = Character.FakeAroundStep.FAKE_FIRST;
                                        this.fakeType = Character.FakeAroundType.FAKE_ONE;
                                        this.resetMoveKeyDown();
                                        this.StateFlow_FakeAroundStart(Cmd.CharSkillTypeEnum.DirveInURTurnFarLeft);
                                        return;
                                    }
                                    if (postDirection == DirEnum.DIR_POST_RIGHT)
                                    {
                                        this.fakeStep = Character.FakeAroundStep.FAKE_FIRST;
                                        this.fakeType = Character.FakeAroundType.FAKE_ONE;
                                        this.resetMoveKeyDown();
                                        this.StateFlow_FakeAroundStart(Cmd.CharSkillTypeEnum.DirveInURTurnFarRight);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        this.PlayFakeAroundAnim();
    }

    /// <summary>
    /// Handles the end of one turn animation. If the step matches the type's final step (ONE/FIRST,
    /// TWO/SECOND or THREE/THIRD), the move ends. An unfinished TWO or THREE chain plays the
    /// opposite turn. Anything else, such as the NONE type on remote clients, returns to standing.
    /// </summary>
    public void StateFlow_FakeAroundAnimEnd()
    {
        if ((this.fakeType == Character.FakeAroundType.FAKE_ONE && this.fakeStep == Character.FakeAroundStep.FAKE_FIRST) || (this.fakeType == Character.FakeAroundType.FAKE_TWO && this.fakeStep == Character.FakeAroundStep.FAKE_SECOND) || (this.fakeType == Character.FakeAroundType.FAKE_THREE && this.fakeStep == Character.FakeAroundStep.FAKE_THIRD))
        {
            // Right turns end facing the recorded source direction again.
            if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnFarRight || this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnNearRight)
            {
                this.SetMotionRotate(Common.GetYaw(this.fakeAroundSrcDir), true);
            }
            // An active fake-around returns to move or stand. A passive one returns to the pivot
            // state.
            if (this.IsActiveState)
            {
                this.IsActiveState = false;
                if (this.IsMoveKeyDown())
                {
                    this.revToMoveState();
                }
                else
                {
                    this.revToStandState(Cmd.CharSkillTypeEnum.StandBoth);
                }
            }
            else
            {
                this.revToPivotState();
            }
        }
        else if (this.fakeType == Character.FakeAroundType.FAKE_THREE)
        {
            this.fakeStep++;
            this.OnSkillFakeAroundAnimEnd();
        }
        else if (this.fakeType == Character.FakeAroundType.FAKE_TWO)
        {
            this.fakeStep = Character.FakeAroundStep.FAKE_SECOND;
            this.OnSkillFakeAroundAnimEnd();
        }
        else
        {
            if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnFarRight || this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnNearRight)
            {
                this.SetMotionRotate(Common.GetYaw(this.fakeAroundSrcDir), true);
            }
            this.revToStandState(Cmd.CharSkillTypeEnum.StandBoth);
        }
    }

    /// <summary>
    /// Chains the opposite turn at the same range: FarLeft and FarRight swap, and NearLeft and
    /// NearRight swap. Other enums start nothing.
    /// </summary>
    private void OnSkillFakeAroundAnimEnd()
    {
        if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnFarLeft)
        {
            this.StateFlow_FakeAroundStart(Cmd.CharSkillTypeEnum.DirveInURTurnFarRight);
        }
        else if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnFarRight)
        {
            this.StateFlow_FakeAroundStart(Cmd.CharSkillTypeEnum.DirveInURTurnFarLeft);
        }
        else if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnNearLeft)
        {
            this.StateFlow_FakeAroundStart(Cmd.CharSkillTypeEnum.DirveInURTurnNearRight);
        }
        else if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnNearRight)
        {
            this.StateFlow_FakeAroundStart(Cmd.CharSkillTypeEnum.DirveInURTurnNearLeft);
        }
    }

    /// <summary>
    /// Ends a fake-around that is still in the lift-ball pose, for the local character only. Once a
    /// turn has started, this does nothing.
    /// </summary>
    public void StateFlow_FakeAroundStop()
    {
        if (!this.isMe)
        {
            return;
        }
        if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.StandBothLiftBall)
        {
            if (this.IsActiveState)
            {
                this.IsActiveState = false;
                this.SetMotionRotate(Common.GetYaw(-this.mVecDir), true);
                this.revToStandState();
            }
            else
            {
                this.SetMotionRotate(Common.GetYaw(-this.mVecDir), true);
                this.revToPivotState();
            }
        }
    }

    /// <summary>
    /// Reads input during a single turn to extend the chain. PRO_SF and PRO_SG never extend it.
    /// Pressing the opposite side makes a two-turn chain. For PRO_C only, pressing the same side
    /// during a near turn makes a three-turn chain. Far turns can only go to two turns.
    /// </summary>
    public void StateFlow_FakeAroundFakeEnd_Check()
    {
        if (!this.isMe)
        {
            return;
        }
        if (this.fakeType != Character.FakeAroundType.FAKE_ONE)
        {
            return;
        }
        if (this.mProfession == Cmd.UserProfession.PRO_SF || this.mProfession == Cmd.UserProfession.PRO_SG)
        {
            return;
        }
        int commandKey = 0;
        if (!this.IsMoveKeyDown(ref commandKey))
        {
            return;
        }
        float fKeyRotate = 0f;
        Vector3 moveKeyInputDir = this.GetMoveKeyInputDir(commandKey, ref fKeyRotate);
        DirEnum postDirection = this.GetPostDirection(moveKeyInputDir, this.fakeAroundSrcPos, this.mRimPos);
        if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnNearLeft)
        {
            if (postDirection == DirEnum.DIR_POST_RIGHT)
            {
                this.fakeType = Character.FakeAroundType.FAKE_TWO;
                this.fakeStep = Character.FakeAroundStep.FAKE_FIRST;
            }
            else if (postDirection == DirEnum.DIR_POST_LEFT && this.mProfession == Cmd.UserProfession.PRO_C)
            {
                this.fakeType = Character.FakeAroundType.FAKE_THREE;
                this.fakeStep = Character.FakeAroundStep.FAKE_FIRST;
            }
        }
        else if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnNearRight)
        {
            if (postDirection == DirEnum.DIR_POST_LEFT)
            {
                this.fakeType = Character.FakeAroundType.FAKE_TWO;
                this.fakeStep = Character.FakeAroundStep.FAKE_FIRST;
            }
            else if (postDirection == DirEnum.DIR_POST_RIGHT && this.mProfession == Cmd.UserProfession.PRO_C)
            {
                this.fakeType = Character.FakeAroundType.FAKE_THREE;
                this.fakeStep = Character.FakeAroundStep.FAKE_FIRST;
            }
        }
        else if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnFarLeft)
        {
            if (postDirection == DirEnum.DIR_POST_RIGHT)
            {
                this.fakeType = Character.FakeAroundType.FAKE_TWO;
                this.fakeStep = Character.FakeAroundStep.FAKE_FIRST;
            }
        }
        else if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnFarRight && postDirection == DirEnum.DIR_POST_LEFT)
        {
            this.fakeType = Character.FakeAroundType.FAKE_TWO;
            this.fakeStep = Character.FakeAroundStep.FAKE_FIRST;
        }
    }

    /// <summary>
    /// Starts the shot that ends a fake-around. This needs the local character, scoring allowed,
    /// the chain at its final step and key 11 held. Near turns use the post-layup shot set, and far
    /// turns use the turn-around set.
    /// </summary>
    public void StateFlow_FakeAroundEnd_Shoot()
    {
        if (!this.isMe)
        {
            return;
        }
        if (!SingletonO<CharManager>.Instance.canScore)
        {
            return;
        }
        if ((this.fakeType == Character.FakeAroundType.FAKE_THREE && this.fakeStep != Character.FakeAroundStep.FAKE_THIRD) || (this.fakeType == Character.FakeAroundType.FAKE_TWO && this.fakeStep != Character.FakeAroundStep.FAKE_SECOND) || (this.fakeType == Character.FakeAroundType.FAKE_ONE && this.fakeStep != Character.FakeAroundStep.FAKE_FIRST))
        {
            return;
        }
        if (this.IsKeyDown(11))
        {
            // The key-up is sent through InputSys before the shot starts.
            InputSys.Instance.OnKeyUp_D();
            if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnFarLeft)
            {
                this.mShootSet = Cmd.ShootSet.SHOOT_TURN_AROUND;
                this.StateFlow_ShootStart(Cmd.CharSkillTypeEnum.ShootFakeAroundFarLeft);
            }
            else if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnNearLeft)
            {
                this.mShootSet = Cmd.ShootSet.SHOOT_POST_LAYUP;
                this.StateFlow_ShootStart(Cmd.CharSkillTypeEnum.ShootFakeAroundNearLeft);
            }
            else if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnNearRight)
            {
                this.mShootSet = Cmd.ShootSet.SHOOT_POST_LAYUP;
                this.StateFlow_ShootStart(Cmd.CharSkillTypeEnum.ShootFakeAroundNearRight);
            }
            else if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnFarRight)
            {
                this.mShootSet = Cmd.ShootSet.SHOOT_TURN_AROUND;
                this.StateFlow_ShootStart(Cmd.CharSkillTypeEnum.ShootFakeAroundFarRight);
            }
        }
    }

    /// <summary>
    /// Moves the chain to its next turn when the animation ends. The step moves to SECOND for TWO,
    /// and goes up one enum value for THREE until it reaches THIRD.
    /// </summary>
    public void StateFlow_FakeAroundFakeEnd_AnimEnd()
    {
        if (!this.isMe)
        {
            return;
        }
        if (this.fakeType == Character.FakeAroundType.FAKE_TWO && this.fakeStep == Character.FakeAroundStep.FAKE_FIRST)
        {
            this.fakeStep = Character.FakeAroundStep.FAKE_SECOND;
            this.OnSkillFakeAroundAnimEnd();
        }
        else if (this.fakeType == Character.FakeAroundType.FAKE_THREE && this.fakeStep != Character.FakeAroundStep.FAKE_THIRD)
        {
            this.fakeStep++;
            this.OnSkillFakeAroundAnimEnd();
        }
    }

    /// <summary>
    /// Sets up the movement curve for a turn and returns its end point in vecNewPos. The lift-ball
    /// pose does not move. Left turns end 0.9 units to the side of the source point, pulled back
    /// from the rim by COLLISION_GAP. Right turns return to the source point.
    /// </summary>
    private void ExecFakeAroundAction(ref Vector3 vecNewPos)
    {
        if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.StandBothLiftBall)
        {
            return;
        }
        Vector3 vecCurPos = this.mVecPos;
        vecCurPos.y = 0f;
        // Any other enum gets a curve from the current position to itself.
        vecNewPos = vecCurPos;
        if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnFarLeft)
        {
            Vector3 vecToRim = Character.GetVector3(this.mVecPos, this.mRimPos);
            vecToRim.Normalize();
            Vector3 vecSide = Vector3.Cross(this.fakeAroundSrcDir, Vector3.up);
            vecSide.y = 0f;
            vecSide.Normalize();
            vecNewPos = this.fakeAroundSrcPos + vecSide * 0.9f;
            vecNewPos -= vecToRim * COLLISION_GAP;
        }
        else if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnFarRight)
        {
            vecNewPos = this.fakeAroundSrcPos;
        }
        else if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnNearLeft)
        {
            Vector3 vecToRim = Character.GetVector3(this.mVecPos, this.mRimPos);
            vecToRim.Normalize();
            Vector3 vecSide = Vector3.Cross(this.fakeAroundSrcDir, Vector3.up);
            vecSide.y = 0f;
            vecSide.Normalize();
            vecNewPos = this.fakeAroundSrcPos + vecSide * 0.9f;
            vecNewPos -= vecToRim * COLLISION_GAP;
        }
        else if (this.mFakeAroundEnum == Cmd.CharSkillTypeEnum.DirveInURTurnNearRight)
        {
            vecNewPos = this.fakeAroundSrcPos;
        }
        this.setCurveSourcePos((int)this.mFakeAroundEnum, vecCurPos);
        this.setCurveEndPos((int)this.mFakeAroundEnum, vecNewPos);
        this.setPositionChange();
    }

    /// <summary>
    /// True only in the intercept state while playing InterceptFlyingVectoryHigh.
    /// </summary>
    private bool mIsInterceptInFly
    {
        get
        {
            return this.mCurState == Cmd.CHARACTER_STATE.STATE_INTERCEPT && this.mInterceptEnum == Cmd.CharSkillTypeEnum.InterceptFlyingVectoryHigh;
        }
    }

    /// <summary>
    /// Replays the current intercept animation every frame. It has no input or movement logic.
    /// </summary>
    public void StateFlow_InterceptLoop()
    {
        this.playSkillAnimation((int)this.mInterceptEnum, 1f, false);
    }
}
