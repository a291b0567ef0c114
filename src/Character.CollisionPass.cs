/*
 * Resolves the local player's body contacts with other characters and drives passing for
 * Character. Collision_Move runs only on the local character. It walks every other character known
 * to CharManager and, based on this character's FSM role, the other's state, the planar distance
 * and two angles, chooses a back-off, a stand, a pivot or a collision move; the PROB_ helpers
 * supply the chances that DecideProb rolls. The pass handlers pick a target and a pass type by
 * distance band, then StateFlow_PassStart sets STATE_PASSOUT, sends the pass command and plays the
 * animation. A drive-in pass is armed by one input and fired later by Event_DriveInPass.
 * revPassInfoCmd applies a server pass result: it mirrors a remote passer and hands the flight
 * parameters to the ball.
 */
using RenderHeads.Media.AVProVideo;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class Character
{
      /// <summary>
      /// Ends a move by applying the given position and rotation with no correction and storing the
      /// key code, then returns to stand with nStateType cast to a skill type. Whatever mFSMPlay
      /// holds, the result is the same revToStandState call.
      /// </summary>
      public void StateFlow_MoveEnd(Vector3 vecPos, int nKeyCode, float fRotate, Cmd.CHARACTER_STATE eState, 
            int nStateType = 0)
        {
            //停止时不校正坐标, 中途校正, 会导致动作滑步, 播放不正确
            SetMotionPos(vecPos, false);
            SetMotionRotate(fRotate, false);
            m_nCurKeyCode = nKeyCode;

            if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK)
            {
                revToStandState((Cmd.CharSkillTypeEnum)nStateType);
            }
            else if (mFSMPlay == FSM_PLAY.FSM_PLAY_OFFENCE)
            {
                revToStandState((Cmd.CharSkillTypeEnum)nStateType);
            }
            else if (mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE)
            {
                revToStandState((Cmd.CharSkillTypeEnum)nStateType);
            }
            else
            {
                revToStandState((Cmd.CharSkillTypeEnum)nStateType);
            }
        }

    #region 撞击系统

    /// <summary>
    /// Resets the stop cushion by clearing its flag and elapsed timer. This is the same state that
    /// MoveStopCushion(true) starts from.
    /// </summary>
    private void ClearMoveParam()
    {
        bMoveCushion = false;
        fElpasedMoveCushionTime = 0.0f;
    }

    /// <summary>
    /// Frame-driven cushion timer. A call with _init true sets the flag and zeroes the elapsed
    /// time, and later calls add Time.deltaTime. Once the elapsed time passes COLL_BACK_FIX, the
    /// flag is cleared and true is returned, so polling it once per frame measures real frame time.
    /// </summary>
    public bool MoveStopCushion(bool _init = false)
    {
        if (_init)
        {
            fElpasedMoveCushionTime = 0.0f;
            bMoveCushion = true;
        }
        else
        {
            fElpasedMoveCushionTime += Time.deltaTime;
        }

        // The comparison is strict, so an elapsed time exactly equal to COLL_BACK_FIX still
        // returns false and the cushion stays on for another frame.
        if (fElpasedMoveCushionTime > COLL_BACK_FIX)
        {
            bMoveCushion = false;
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Contact pass for the local character only. Each other character is measured, and then the
    /// code dispatches on this character's mFSMPlay. The input gate below uses return, which ends
    /// the scan for the rest of the list this frame. Every other branch falls through to the next
    /// character.
    /// </summary>
    private void Collision_Move(float fTimeDelta)
    {
        if (!isMe)
        {
            return;
        }
        Vector3 vecOther = Vector3.zero;
        Vector3 vecOtherDir = Vector3.zero;
        float fDistTmp = 0.0f;
        // Cone test used throughout: another character counts as ahead when fAngle, the angle
        // between this facing and the direction to it, is below fForwardAngle degrees.
        float fDegreeTmp = fForwardAngle;

        // The list also holds this character, which is skipped by matching mID.
        List<Character> chaList = SingletonO<CharManager>.Instance.getListCharacters();
        for (int i = 0; i < chaList.Count; i++)
        {
            Character otherChar = chaList[i];
            if (mID == otherChar.mID)
            {
                continue;
            }
            Cmd.CHARACTER_STATE other_state = otherChar.mCurState;
            Cmd.CharSkillTypeEnum other_stateType = otherChar.mCurStateType;
            FSM_PLAY otherFsm = otherChar.mFSMPlay;
            vecOther = otherChar.mVecPos;
            // vecOtherDir points from the other character toward this one and is flattened to y =
            // 0, so the distance ignores height. Adding it to mVecPos pushes this character away
            // from the other.
            vecOtherDir = mVecPos - vecOther;
            vecOtherDir.y = 0;
            fDistTmp = vecOtherDir.magnitude;
            // Normalizing after taking the magnitude keeps fDistTmp as the real planar distance.
            // If both stand on the same planar spot, Unity's Normalize yields a zero vector, and
            // pushes along it move nothing.
            vecOtherDir.Normalize();

            // otherOfPos is not flattened, so fAngle includes any height difference. fPosAngle
            // compares the two facings: 0 means the same direction and 180 means facing opposite
            // ways.
            Vector3 otherOfPos = vecOther - mVecPos;
            float fAngle = Vector3.Angle(otherOfPos, mVecDir);
            float fPosAngle = Vector3.Angle(otherChar.mVecDir, mVecDir);

            // Input gate with a 1.3 radius, wider than the 1.0 contact radius. If a move key is
            // held and the input points away from the other (negative dot) or more than 60 degrees
            // off it, the whole method returns. For example, input 30 degrees off the other passes
            // the gate, while input 70 degrees off or pointing backward ends the pass.
            if (fDistTmp < 1.3f)
            {
                int inputEnum = 0; float inputDegange = 0f;
                // With no move key down the gate is skipped entirely, so a standing player still
                // collides.
                if (this.IsMoveKeyDown(ref inputEnum))
                {
                    Vector3 inputDir = this.GetMoveKeyInputDir(inputEnum, ref inputDegange);
                    Vector3 vec = vecOther - mVecPos;
                    if (Vector3.Dot(vec, inputDir) < 0)
                    {
                        return;
                    }
                    float fangle = Vector3.Angle(inputDir, vec);
                    if (fangle > 60)
                    {
                        return;
                    }
                }
            }

            // Flattened unit facing. mVecPos - vecDir * COLL_BACK_FIX steps this character back
            // along its own facing.
            Vector3 vecDir = mVecDir;
            vecDir.y = 0;
            vecDir.Normalize();

            if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK)
            {
                if (fDistTmp < 1.0f)
                {
                    // Disturbing, standing or moving others inside the cone cause a reaction. The
                    // back-off position is computed once and shared by every outcome in that
                    // branch.
                    if (other_state == Cmd.CHARACTER_STATE.STATE_DISTURB
                        || other_state == Cmd.CHARACTER_STATE.STATE_STAND
                        || other_state == Cmd.CHARACTER_STATE.STATE_MOVE)
                    {
                        if (fAngle < fDegreeTmp)
                        {
                            Vector3 vec = mVecPos - vecDir * COLL_BACK_FIX;

                            if (otherFsm == FSM_PLAY.FSM_PLAY_DEFENCE)
                            {
                                float fProb;
                                // Two rolls follow: trembling, using the other's steal against
                                // this dribble, and down, using this strength against the other's.
                                // Only when both hit does the character pivot and trigger the
                                // trembling fault event. Every other combination backs off and
                                // stands.
                                PROB_TREBLING_COLL(otherChar.StatSteal, StatDribble, out fProb);
                                if (DecideProb(fProb))
                                {
                                    PROB_DOWN_COLL(StatStr, otherChar.StatStr, out fProb);
                                    if (DecideProb(fProb))
                                    {
                                        SetMotionPos(vec, false);
                                        // The pivot keeps the current rotation mfRotate, and the
                                        // fault event fires after the state change.
                                        StateFlow_PivotStart(Cmd.CharSkillTypeEnum.StandBoth, mfRotate);
                                        CEventMgr.Instance.TriggerEvent(new CGameEvent((uint)GameEventEnum.EVENT_TREMBLING_FAULT));
                                    }
                                    else
                                    {
                                        SetMotionPos(vec, false);
                                        StateFlow_CollisionToStand(null, true);
                                    }
                                }
                                else
                                {
                                    PROB_DOWN_COLL(StatStr, otherChar.StatStr, out fProb);
                                    if (DecideProb(fProb))
                                    {
                                        SetMotionPos(vec, false);
                                        StateFlow_CollisionToStand(null, true);
                                    }
                                    else
                                    {
                                        SetMotionPos(vec, false);
                                        StateFlow_CollisionToStand(null, true);
                                    }
                                }
                            }
                            else if (otherFsm == FSM_PLAY.FSM_PLAY_OFFENCE)
                            {
                                SetMotionPos(vec, false);
                                StateFlow_CollisionToStand(null, true);
                            }
                        }
                        else
                        {
                            // Outside the cone, only a moving other stops this character. Standing
                            // or disturbing others are passed without effect.
                            if (other_state == Cmd.CHARACTER_STATE.STATE_MOVE)
                            {
                                StateFlow_CollisionToStand(null, true);
                            }
                        }

                    }
                    else if (other_state == Cmd.CHARACTER_STATE.STATE_FACEUP)
                    {
                        // Face-up uses a fixed 80 degree cone instead of fForwardAngle.
                        if (fAngle < 80)
                        {
                            Vector3 vec = mVecPos - vecDir * COLL_BACK_FIX;
                            float fProb;
                            // The lose-ball roll uses the other's strength against this dribble.
                            // On a hit, isCoachSkill with Skill_Dribble_LostBall chooses between a
                            // plain back-off with stand and a StealOutNormal collision that also
                            // sends the lose-ball command. On a miss, a trembling roll decides
                            // between a pivot with fault and a back-off.
                            PROB_LOSEBALL_COLL(otherChar.StatStr, StatDribble, out fProb);
                            if (DecideProb(fProb))
                            {
                                if (isCoachSkill(RalveRix.CoachSkill.Skill_Dribble_LostBall, fProb))
                                {
                                    SetMotionPos(vec, false);
                                    StateFlow_CollisionToStand(null, true);
                                }
                                else
                                {
                                    // The steal-out starts from a fixed 0.25 step back rather than
                                    // COLL_BACK_FIX, and fProb is sent along with the converted
                                    // position.
                                    vec = mVecPos - vecDir * 0.25f;
                                    StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.StealOutNormal, MatchTinyUtil.ConvertToMsgPos(vec, ref tempCollisionMoveMsgPos), otherChar, fProb);
                                    this.StateFlow_SendLoseBallCmd();
                                }

                            }
                            else
                            {
                                PROB_TREBLING_FACEUP_COLL(otherChar.StatStr, StatDribble, out fProb);
                                if (DecideProb(fProb))
                                {
                                    SetMotionPos(vec, false);
                                    StateFlow_PivotStart(Cmd.CharSkillTypeEnum.StandBoth, mfRotate);
                                    CEventMgr.Instance.TriggerEvent(new CGameEvent((uint)GameEventEnum.EVENT_TREMBLING_FAULT));
                                }
                                else
                                {
                                    SetMotionPos(vec, false);
                                    StateFlow_CollisionToStand(null, true);
                                }

                            }
                        }
                        else
                        {
                            // Outside the cone, only FaceUpStand is ignored; any other face-up
                            // subtype stops this character.
                            if (other_stateType != Cmd.CharSkillTypeEnum.FaceUpStand)
                            {
                                StateFlow_CollisionToStand(null, true);
                            }
                        }
                    }
                    else if (other_state == Cmd.CHARACTER_STATE.STATE_SCREEN)
                    {
                    }
                    else if (other_state == Cmd.CHARACTER_STATE.STATE_STEALIN)
                    {
                    }
                    else if (other_state == Cmd.CHARACTER_STATE.STATE_COLLISION)
                    {

                    }
                }
            }
            else if (mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE)
            {
                if (fDistTmp < 1.0f)
                {
                    // otherPos is the flattened unit direction from the other character to the
                    // rim. It is the reference for the front check below.
                    Vector3 otherPos = mRimPos - vecOther;
                    otherPos.y = 0;
                    otherPos.Normalize();

                    //防守球员普通不能碰撞
                    if ((other_state == Cmd.CHARACTER_STATE.STATE_LAYUP && !isIgnoreLayupCollision(other_stateType))||
                        (other_state == Cmd.CHARACTER_STATE.STATE_SHOOT && other_stateType == Cmd.CharSkillTypeEnum.ShootObstruct))
                    {
                        if (GetDirection2Dir(otherPos, vecOther, mVecPos) == DirEnum.DIR_POST_FRONT)
                        {
                            float fProb = 0;
                            // Uses the other's strength over this strength. See PROB_CLOSEUP_COLL
                            // for the numbers.
                            PROB_CLOSEUP_COLL(otherChar.StatStr, StatStr, out fProb);
                            if (DecideProb(fProb))
                            {
                                // On a hit, this character turns to face the other and is pushed
                                // GOALUNDER_3SECOND away along vecOtherDir with CollisionMove.
                                SetMotionRotate(GetYawTracePos(vecOther), false);
                                Vector3 targetPos = mVecPos + vecOtherDir * GOALUNDER_3SECOND;
                                StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionMove, MatchTinyUtil.ConvertToMsgPos(targetPos, ref tempCollisionMoveMsgPos), otherChar, fProb);
                            }
                            else
                            {
                                // On a miss, the push is a fixed 1.0 (2 * 0.5) with
                                // CollisionBackDownInfor, and 100 - fProb is sent instead of
                                // fProb. For example, fProb 18.75 sends 81.25.
                                Vector3 targetPos = mVecPos + vecOtherDir * 2 * 0.5f;
                                StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionBackDownInfor, MatchTinyUtil.ConvertToMsgPos(targetPos, ref tempCollisionMoveMsgPos), otherChar, 100 - fProb);
                            }
                        }
                    }
                    else if (other_state == Cmd.CHARACTER_STATE.STATE_BACKDOWN)
                    {
                        // Only BackDownStopLose from a teammate pushes this character, by two
                        // cylinder sizes and with no roll. Any other backdown subtype, from either
                        // team, makes it stand.
                        if (other_stateType == Cmd.CharSkillTypeEnum.BackDownStopLose)
                        {
                            //同队才会进行碰撞, 不同队不会进行碰撞
                            if (otherChar.mTeamID == mTeamID)
                            {
                                Vector3 targetPos = mVecPos + vecOtherDir * 2 * this.mfCylinderSize;
                                StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionBackDownInfor, MatchTinyUtil.ConvertToMsgPos(targetPos, ref tempCollisionMoveMsgPos));
                            }
                        }
                        else
                        {
                            StateFlow_CollisionToStand(null, true);
                        }
                    }
                    else if (other_state == Cmd.CHARACTER_STATE.STATE_SCREEN)
                    {

                    }
                    else if (other_state == Cmd.CHARACTER_STATE.STATE_STAND
                        || other_state == Cmd.CHARACTER_STATE.STATE_MOVE
                        || other_state == Cmd.CHARACTER_STATE.STATE_DISTURB)
                    {
                        if (fAngle < fDegreeTmp)
                        {
                            float fProb = 0;
                            // The other's strength is passed first and this strength second, so a
                            // stronger other raises fProb. On a hit, Skill_Collision_Resisit
                            // decides between standing in place and being turned and pushed away.
                            PROB_DOWN_DEFFENCE_COLL(otherChar.StatStr, StatStr, out fProb);
                            if (DecideProb(fProb))
                            {
                                if (isCoachSkill(RalveRix.CoachSkill.Skill_Collision_Resisit, fProb))
                                {
                                    StateFlow_CollisionToStand(otherChar, true);
                                }
                                else
                                {
                                    SetMotionRotate(GetYawTracePos(vecOther), false);
                                    Vector3 targetPos = mVecPos + vecOtherDir * GOALUNDER_3SECOND;
                                    StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionMove, MatchTinyUtil.ConvertToMsgPos(targetPos, ref tempCollisionMoveMsgPos), otherChar, fProb);
                                }
                            }
                            else
                            {
                                StateFlow_CollisionToStand(otherChar, true);
                            }
                        }
                        else
                        {
                            if (other_state == Cmd.CHARACTER_STATE.STATE_MOVE)
                            {
                                StateFlow_CollisionToStand(otherChar, true);
                            }
                        }
                    }
                    else if (other_state == Cmd.CHARACTER_STATE.STATE_BOXOUT)
                    {
                        // For box-out, otherPos is reassigned to the direction from this character
                        // to the rim, and GetDirection2Dir receives this position first. That is
                        // the reverse of the layup check.
                        otherPos = mRimPos - mVecPos;
                        otherPos.y = 0;
                        otherPos.Normalize();
                        if (fAngle < fDegreeTmp)
                        {
                            if (GetDirection2Dir(otherPos, mVecPos, vecOther) == DirEnum.DIR_POST_FRONT)
                            {
                                // Only an opponent's box-out is rolled; a teammate makes this
                                // character back off and stand. Every box-out stand call passes
                                // false as its second argument, where the other branches pass
                                // true.
                                if (otherChar.mTeamID != mTeamID)
                                {
                                    float fProb = 0;
                                    PROB_NORMAL_BOXOUT_COLL(otherChar.StatStr, otherChar.StatRebound, StatStr, out fProb);
                                    if (DecideProb(fProb))
                                    {
                                        if (isCoachSkill(RalveRix.CoachSkill.Skill_BoxOut_Resist, fProb))
                                        {
                                            Vector3 targetPos = mVecPos - vecDir * COLL_BACK_FIX;
                                            SetMotionPos(targetPos, false);
                                            StateFlow_CollisionToStand(null, false);
                                        }
                                        else
                                        {
                                            SetMotionRotate(GetYawTracePos(vecOther), false);
                                            Vector3 targetPos = mVecPos + vecOtherDir * GOALUNDER_3SECOND;
                                            StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionMove, MatchTinyUtil.ConvertToMsgPos(targetPos, ref tempCollisionMoveMsgPos), otherChar, fProb);
                                        }
                                    }
                                    else
                                    {
                                        Vector3 targetPos = mVecPos - vecDir * COLL_BACK_FIX;
                                        SetMotionPos(targetPos, false);
                                        StateFlow_CollisionToStand(null, false);
                                    }
                                }
                                else
                                {
                                    Vector3 targetPos = mVecPos - vecDir * COLL_BACK_FIX;
                                    SetMotionPos(targetPos, false);
                                    StateFlow_CollisionToStand(null, false);
                                }
                            }
                            else
                            {
                                Vector3 targetPos = mVecPos - vecDir * COLL_BACK_FIX;
                                SetMotionPos(targetPos, false);
                                StateFlow_CollisionToStand(null, false);
                            }

                        }
                        else
                        {
                            // Outside the cone, a BoxOutStand is ignored and any other box-out
                            // subtype makes this character stand.
                            if (other_stateType != Cmd.CharSkillTypeEnum.BoxOutStand)
                            {
                                StateFlow_CollisionToStand(null, false);
                            }
                        }

                    }
                    else if (other_state == Cmd.CHARACTER_STATE.STATE_COLLISION)
                    {

                    }
                }
            }
            else if (mFSMPlay == FSM_PLAY.FSM_PLAY_OFFENCE)
            {
                if (fDistTmp < 1.0f)
                {
                    // On offence, contact reactions come mainly from a character whose FSM is
                    // defence. Non-defenders are handled further down for stand and move only.
                    if (otherFsm == FSM_PLAY.FSM_PLAY_DEFENCE)
                    {
                        if (other_state == Cmd.CHARACTER_STATE.STATE_SCREEN)
                        {
                        }
                        else if (other_state == Cmd.CHARACTER_STATE.STATE_STAND
                        || other_state == Cmd.CHARACTER_STATE.STATE_MOVE
                        || other_state == Cmd.CHARACTER_STATE.STATE_DISTURB)
                        {
                            // Below 90 degrees the two facings point the same general way, and
                            // PROB_DOWN_OFFENCE_COLL is used. Otherwise PROB_DOWN_DEFFENCE_COLL is
                            // used with the same argument order. Both pushes here are a fixed 1.0
                            // rather than GOALUNDER_3SECOND.
                            if (fPosAngle < 90)
                            {
                                if (fAngle < fDegreeTmp)
                                {
                                    float fProb = 0;
                                    PROB_DOWN_OFFENCE_COLL(otherChar.StatStr, StatStr, out fProb);
                                    if (DecideProb(fProb))
                                    {
                                        if (isCoachSkill(RalveRix.CoachSkill.Skill_Collision_Resisit, fProb))
                                        {
                                            StateFlow_CollisionToStand(otherChar, true);
                                        }
                                        else
                                        {
                                            SetMotionRotate(GetYawTracePos(vecOther), false);
                                            Vector3 targetPos = mVecPos + vecOtherDir * 1f;
                                            StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionMove, MatchTinyUtil.ConvertToMsgPos(targetPos, ref tempCollisionMoveMsgPos), otherChar, fProb);
                                        }

                                    }
                                    else
                                    {
                                        StateFlow_CollisionToStand(otherChar, true);
                                    }
                                }
                                else
                                {
                                    //方位上不对被别的人撞碎
                                    if (other_state == Cmd.CHARACTER_STATE.STATE_MOVE)
                                    {
                                        StateFlow_CollisionToStand(otherChar, true);
                                    }
                                }
                            }
                            else
                            {
                                if (fAngle < fDegreeTmp)
                                {
                                    // The back-off position is used only when the roll misses. A
                                    // hit overwrites vec with a 1.0 push away from the other.
                                    Vector3 vec = mVecPos - vecDir * COLL_BACK_FIX;
                                    float fProb = 0;
                                    PROB_DOWN_DEFFENCE_COLL(otherChar.StatStr, StatStr, out fProb);
                                    if (DecideProb(fProb))
                                    {
                                        if (isCoachSkill(RalveRix.CoachSkill.Skill_Collision_Resisit, fProb))
                                        {
                                            StateFlow_CollisionToStand(otherChar, true);
                                        }
                                        else
                                        {
                                            SetMotionRotate(GetYawTracePos(vecOther), false);
                                            vec = mVecPos + vecOtherDir * 1f;
                                            StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionMove, MatchTinyUtil.ConvertToMsgPos(vec, ref tempCollisionMoveMsgPos), otherChar, fProb);
                                        }
                                    }
                                    else
                                    {
                                        SetMotionPos(vec, false);
                                        StateFlow_CollisionToStand(otherChar, true);
                                    }
                                }
                                else
                                {
                                    if (other_state == Cmd.CHARACTER_STATE.STATE_MOVE)
                                    {
                                        StateFlow_CollisionToStand(otherChar, true);
                                    }
                                }
                            }
                        }
                        else if (other_state == Cmd.CHARACTER_STATE.STATE_BOXOUT)
                        {
                            if (fAngle < fDegreeTmp)
                            {
                                // Same box-out rule as on defence, but without a team check, since
                                // only defence-FSM characters reach here.
                                Vector3 dPos = mRimPos - mVecPos;
                                dPos.y = 0;
                                dPos.Normalize();
                                if (GetDirection2Dir(dPos, mVecPos, vecOther) == DirEnum.DIR_POST_FRONT)
                                {
                                    float fProb = 0;
                                    PROB_NORMAL_BOXOUT_COLL(otherChar.StatStr, otherChar.StatRebound, StatStr, out fProb);
                                    if (DecideProb(fProb))
                                    {
                                        if (isCoachSkill(RalveRix.CoachSkill.Skill_BoxOut_Resist, fProb))
                                        {
                                            Vector3 targetPos = mVecPos - vecDir * COLL_BACK_FIX;
                                            SetMotionPos(targetPos, false);
                                            StateFlow_CollisionToStand(null, false);
                                        }
                                        else
                                        {
                                            SetMotionRotate(GetYawTracePos(vecOther), false);
                                            Vector3 targetPos = mVecPos + vecOtherDir * GOALUNDER_3SECOND;
                                            StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionMove, MatchTinyUtil.ConvertToMsgPos(targetPos, ref tempCollisionMoveMsgPos), otherChar, fProb);
                                        }

                                    }
                                    else
                                    {
                                        Vector3 targetPos = mVecPos - vecDir * COLL_BACK_FIX;
                                        SetMotionPos(targetPos, false);
                                        StateFlow_CollisionToStand(null, false);
                                    }
                                }
                                else
                                {
                                    Vector3 targetPos = mVecPos - vecDir * COLL_BACK_FIX;
                                    SetMotionPos(targetPos, false);
                                    StateFlow_CollisionToStand(null, false);
                                }
                            }
                            else
                            {
                                if (other_stateType != Cmd.CharSkillTypeEnum.BoxOutStand)
                                {
                                    StateFlow_CollisionToStand(null, false);
                                }
                            }
                        }
                        else if (other_state == Cmd.CHARACTER_STATE.STATE_FACEUP)
                        {
                            // A face-up defender inside 80 degrees makes this character back off
                            // and stand; outside, it stands where it is.
                            if (fAngle < 80)
                            {
                                Vector3 vec = mVecPos - vecDir * COLL_BACK_FIX;
                                SetMotionPos(vec, false);
                                StateFlow_CollisionToStand(null, true);
                            }
                            else
                            {
                                StateFlow_CollisionToStand(null, true);
                            }
                        }
                        else if (other_state == Cmd.CHARACTER_STATE.STATE_COLLISION)
                        {
                            StateFlow_CollisionToStand(null, true);
                        }
                    }
                    else if (other_state == Cmd.CHARACTER_STATE.STATE_STAND
                    || other_state == Cmd.CHARACTER_STATE.STATE_MOVE)
                    {
                        if (fAngle < fDegreeTmp)
                        {
                            // Places this character exactly 1.0 from the other along vecOtherDir,
                            // matching the strict 1.0 contact test. For example, at 0.6 apart it
                            // moves to 1.0, so the next frame's fDistTmp < 1.0 check fails. The y
                            // value comes from vecOther.
                            Vector3 vec = vecOther + vecOtherDir * 2 * 0.5f;
                            SetMotionPos(vec, false);
                            StateFlow_CollisionToStand(otherChar, true);
                        }
                        else
                        {
                            if (other_state == Cmd.CHARACTER_STATE.STATE_MOVE)
                            {
                                StateFlow_CollisionToStand(otherChar, true);
                            }
                        }
                    }
                    else if (other_state == Cmd.CHARACTER_STATE.STATE_SCREEN)
                    {

                    }
                    else if (other_state == Cmd.CHARACTER_STATE.STATE_BACKDOWN)
                    {

                    }
                    else if (other_state == Cmd.CHARACTER_STATE.STATE_COLLISION)
                    {

                    }
                }
            }
        }
    }

    /// <summary>
    /// Trembling chance is other steal / my dribble * 7.5 + 7.5, capped at 40. For example, steal
    /// 80 and dribble 60 give 17.5, and equal stats give 15. A zero dribble with positive steal
    /// divides to +Infinity, which the cap turns into 40.
    /// </summary>
    private void PROB_TREBLING_COLL(float other_steal, float me_dribble, out float fProb)
    { //碰撞摔倒
        fProb = other_steal / me_dribble * 7.5f  + 7.5f;
        if (fProb > 40)
        {
            fProb = 40;
        }
        // Runs after the cap and receives fProb by ref, so any change it makes is not capped again
        // here.
        NewBieFriendly.CheckCollisionDownProb(this, ref fProb);
    }

    private void PROB_DOWN_COLL(float me_str, float other_str, out float fProb)
    {
        // Equal strengths give 1.875 - 0.6251 = 1.2499, and a ratio of 2 gives 3.1249. The cap of
        // 10 is reached near a ratio of 5.67. There is no floor, so a ratio below about 0.3334
        // gives a negative value.
        fProb = me_str / other_str * 1.875f - 0.6251f;
        if (fProb > 10)
        {
            fProb = 10;
        }
        NewBieFriendly.CheckCollisionDownProb(this, ref fProb);
    }

    private void PROB_LOSEBALL_COLL(float other_statstr, float me_statdribble, out float fProb)
    {
        // Equal stats give 11. The cap of 25 is reached at a ratio of 4, for example strength 80
        // against dribble 20.
        fProb = other_statstr / me_statdribble * 4.5f + 6.5f;
        if (fProb > 25f)
        {
            fProb = 25f;
        }
        NewBieFriendly.CheckCollisionDownProb(this, ref fProb);
    }

    private void PROB_TREBLING_FACEUP_COLL(float other_statstr, float me_statdribble, out float fProb)
    {
        // Same formula as the lose-ball chance, but capped by the current value of fForwardAngle
        // instead of a fixed number.
        fProb = other_statstr / me_statdribble * 4.5f + 6.5f;
        if (fProb > fForwardAngle)
        {
            fProb = fForwardAngle;
        }
        NewBieFriendly.CheckCollisionDownProb(this, ref fProb);
    }

    private void PROB_CLOSEUP_COLL(float other_statstr, float me_statstr, out float fProb)
    {
        // Equal strengths give 7.5 and a ratio of 2 gives 18.75. The cap of 60 is reached near a
        // ratio of 5.67. A ratio below 1/3 gives a negative value.
        fProb = other_statstr / me_statstr * 11.25f - 3.75f;
        if (fProb > 60)
        {
            fProb = 60;
        }
        NewBieFriendly.CheckCollisionDownProb(this, ref fProb);
    }

    private void PROB_NORMAL_BOXOUT_COLL(float other_statstr, float other_statrebound, float me_statstr, out float fProb)
    {
        // Uncapped. For example, other strength 80, rebound 60 and my strength 70 give (99 + 70 -
        // 70) * COLLISION_GAP = 99 * COLLISION_GAP. Each point of my strength lowers the result by
        // COLLISION_GAP.
        fProb = (99 + (other_statstr + other_statrebound) * 0.5f - me_statstr) * COLLISION_GAP;
        NewBieFriendly.CheckCollisionDownProb(this, ref fProb);
    }

    private void PROB_DOWN_DEFFENCE_COLL(float me_statstr, float other_statstr, out float fProb)
    {
        // Divides the first argument by the second. The callers pass the other's strength first,
        // so equal strengths give 1.25 and the cap of 10 is reached near a ratio of 5.67.
        fProb = me_statstr / other_statstr * 1.875f - 0.625f;
        if (fProb > 10)
        {
            fProb = 10;
        }
        NewBieFriendly.CheckCollisionDownProb(this, ref fProb);
    }

    private void PROB_DOWN_OFFENCE_COLL(float other_statstr, float me_statstr, out float fProb)
    {
        // Same formula and cap as PROB_DOWN_DEFFENCE_COLL.
        fProb = other_statstr / me_statstr * 1.875f - 0.625f;
        if (fProb > 10)
        {
            fProb = 10;
        }
        NewBieFriendly.CheckCollisionDownProb(this, ref fProb);
    }

    #endregion

    #region 传球

    /// <summary>
    /// True only while passing with a pass type for which IsNeedStopMove is false, that is, a pass
    /// that keeps the character moving.
    /// </summary>
    bool mIsPassOutIgnore_Collision
    {
        get
        {
            return mCurState == Cmd.CHARACTER_STATE.STATE_PASSOUT
                && !IsNeedStopMove(mPassEnum);
        }
    }

    /// <summary>
    /// Gated by the pass config and by being the local character. It acts only on attack while the
    /// shared ball state is STATE_USEBALL.
    /// </summary>
    public void Event_Pass()
    {
        //配Y10006_传球技能.txt 配置关闭
        if (!SkillConfig.Pass)
        {
            return;
        }
        if (!isMe)
        {
            return;
        }

        if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK 
            && SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL)
        {
            if (CharManager.IsNormalState(m_eCurState) || mCurState == Cmd.CHARACTER_STATE.STATE_PIVOT)
            {
                // The target is stored in passother, which StateFlow_PassStart and
                // SendState_PassAnim read later.
                passother = GAGetPassPlayer();
                if (passother == null)
                {
                    return;
                }
                float dis = GAGetDistance(mVecPos, passother.mVecPos);
                // Bands: up to 8 is a middle pass, above 8 up to 12 is an over pass, above 12 up
                // to 18 is a long pass, and above 18 is a very long pass. For example, exactly 8.0
                // gives a middle pass here, while Event_DirectPass turns 8.0 into an over pass.
                if (dis <= 12 && dis > 8)
                {
                    CallOverPass(false);
                }
                else if (dis > 12 && dis <= 18)
                {
                    CallLongPass();
                }
                else if (dis > 18)
                {
                    CallVeryLongPass();
                }
                else
                {
                    CallMidllePass(false);
                }

                // Starts the pass with whatever mPassEnum holds after the band call.
                this.StateFlow_PassStart(mPassEnum);
            }
            else if (this.isSkillFitOut(32, RalveRix.SkillType.SkillNormal))
            {
                if (this.isLeftDirveInSkill || this.isRightDirveInSkill)
                {
                    if (!isDriveInPass)
                    {
                        isDriveInPass = true;
                        passother = GAGetPassPlayer();
                    }
                }
            }
        }
    }

    public void Event_DirectPass()
    {
        if (!isMe)
        {
            return;
        }

        // Requires both the direct-pass config and skill flag 16384.
        if (!SkillConfig.DirectPass || !this.isSkillFitOut(16384, RalveRix.SkillType.SkillNormal))
        {
            return;
        }

        if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK &&
            mBallState == BALL_STATE.STATE_USEBALL)
        {
            if (CharManager.IsNormalState(mCurState))
            {
                // Q is checked before E, so holding both passes to the Q teammate. The key-up call
                // is made before the teammate is read.
                if (IsKeyDown((int)KeyCodeType.KEYCODE_Q))
                {
                    InputSys.Instance.OnKeyUp_Q();
                    passother = PassTeammate_Q;
                }
                else if (IsKeyDown((int)KeyCodeType.KEYCODE_E))
                {
                    InputSys.Instance.OnKeyUp_E();
                    passother = PassTeammate_E;
                }
                else
                {
                    return;
                }

                // passother has already been overwritten at this point, so a missing teammate
                // leaves it null.
                if (passother == null)
                {
                    return;
                }

                float dis = GAGetDistance(passother.mVecPos, mVecPos);
                bool isAddPlay = true;

                // Strict bands: 8.0 gives an over pass, 12.0 a long pass and 18.0 a very long
                // pass. Long and very long passes clear isAddPlay, so they start without the QE
                // trail event.
                if (dis < 8)
                {
                    CallMidllePass(true);
                }
                else if (dis < 12)
                {
                    CallOverPass(true);
                }
                else if (dis < 18)
                {
                    isAddPlay = false;
                    CallLongPass();
                }
                else
                {
                    isAddPlay = false;
                    CallVeryLongPass();
                }

                this.StateFlow_PassStart(mPassEnum, isAddPlay);
            }
            else if (this.isSkillFitOut(32, RalveRix.SkillType.SkillNormal))
            {
                if (this.isLeftDirveInSkill || this.isRightDirveInSkill)
                {
                    // While armed, further Q or E presses do not change the chosen teammate.
                    if (!isDriveInPass)
                    {
                        if (IsKeyDown((int)KeyCodeType.KEYCODE_Q))
                        {
                            InputSys.Instance.OnKeyUp_Q();
                            passother = PassTeammate_Q;
                            isDriveInPass = true;
                        }
                        else if (IsKeyDown((int)(KeyCodeType.KEYCODE_E)))
                        {
                            InputSys.Instance.OnKeyUp_E();
                            passother = PassTeammate_E;
                            isDriveInPass = true;
                        }
                    }
                }
            }
        }
    }

    //运球传球
    public void Event_DriveInPass()
    {
        // One-shot pass: the flag is cleared before the target check, so a missing target does not
        // leave the pass armed.
        if (!isDriveInPass)
        {
            return;
        }

        isDriveInPass = false;

        if (passother == null)
        {
            return;
        }

        if (this.isLeftDirveInSkill)
        {
            //确定生成的球跟随人物朝向，而不是到目标玩家的方向
            PassDir eDir = GetPassDir();
            // The left-side drive-in pass type comes from GetPassDir, and any unlisted direction
            // falls back to the front variant.
            switch (eDir)
            {
                case PassDir.Back:
                    mPassEnum = Cmd.CharSkillTypeEnum.PassBackDirveInLeft;
                    break;
                case PassDir.Left:
                    mPassEnum = Cmd.CharSkillTypeEnum.PassLeftDirveInLeft;
                    break;
                case PassDir.Right:
                    mPassEnum = Cmd.CharSkillTypeEnum.PassRightDirveInLeft;
                    break;
                case PassDir.Front:
                    mPassEnum = Cmd.CharSkillTypeEnum.PassFrontDirveInLeft;
                    break;
                default:
                    mPassEnum = Cmd.CharSkillTypeEnum.PassFrontDirveInLeft;
                    break;
            }
            this.StateFlow_PassStart(mPassEnum);
        }
        else if (this.isRightDirveInSkill)
        {
            // Mirror of the left-side mapping, using the right-side pass types.
            PassDir eDir = GetPassDir();
            switch (eDir)
            {
                case PassDir.Back:
                    mPassEnum = Cmd.CharSkillTypeEnum.PassBackDirveInRight;
                    break;
                case PassDir.Left:
                    mPassEnum = Cmd.CharSkillTypeEnum.PassLeftDirveInRight;
                    break;
                case PassDir.Right:
                    mPassEnum = Cmd.CharSkillTypeEnum.PassRightDirveInRight;
                    break;
                case PassDir.Front:
                    mPassEnum = Cmd.CharSkillTypeEnum.PassFrontDirveInRight;
                    break;
                default:
                    mPassEnum = Cmd.CharSkillTypeEnum.PassFrontDirveInRight;
                    break;
            }
            this.StateFlow_PassStart(mPassEnum);
        }
    }
    
    /// <summary>
    /// Gated by the alley-oop config, by being the local character and by CharManager.canScore. It
    /// acts only on attack in a normal or pivot state while F is held.
    /// </summary>
    void Event_Alleyoop()
    {
        if (!SkillConfig.AllYoop)
            return;

        if (!isMe)
            return;

        if (!SingletonO<CharManager>.Instance.canScore)
        {
            return;
        }
        if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK)
        {
            if (CharManager.IsNormalState(mCurState) || mCurState == Cmd.CHARACTER_STATE.STATE_PIVOT)
            {
                if (IsKeyDown((int)KeyCodeType.KEYCODE_F))
                {
                    InputSys.Instance.OnKeyUp_F();

                    passother = GAGetPassPlayer();
                    if (passother == null)
                    {
                        return;
                    }
                    // A target in the behind or moving shoot region cancels everything, including
                    // the normal-pass fallback below.
                    if (passother.IsLocateBehindShootRegion() || passother.IsLocateMovingShootRegion())
                    {
                        return;
                    }
                    float dis = GAGetDistance(mVecPos, passother.mVecPos);

                    //远区空接
                    bool isFarSkill = isSkillFitOut(536870912, RalveRix.SkillType.SkillNormal);
                    // Distance from the target's current position to the rim, measured at the
                    // moment of the press.
                    float TargetToRim = GAGetDistance(passother.mVecPos,mRimPos);

                    // Far alley-oop: needs skill flag 536870912, a pass of at most 12 and a target
                    // between SM_BOUNDARY and 7.6 from the rim. isFarSkill is true inside this
                    // branch, so the pass type is always AlleyoopPass3Point.
                    if (isFarSkill && dis <= 12 && TargetToRim >= SM_BOUNDARY && TargetToRim <= 7.6f)
                    {
                        // The alley-oop path sets the state, turns toward the target, sends
                        // AllyoopAnimCmd and plays the animation directly. It bypasses
                        // StateFlow_PassStart and SendState_PassAnim.
                        RecvState(Cmd.CHARACTER_STATE.STATE_PASSOUT);
                        mPassEnum = isFarSkill ? Cmd.CharSkillTypeEnum.AlleyoopPass3Point : Cmd.CharSkillTypeEnum.AlleyoopPass;
                        SetMotionRotate(GetYawTracePos(passother.mVecPos), false);

                        this.SendAlleyoopAnimCmd();
                        playPassAnim();
                        return;
                    }

                    //近区空接
                    //传球距离在7米以内。
                    //目标球员起跳瞬间，目标和篮筐距离小于4米。
                    bool isNearSkill = isSkillFitOut(134217728, RalveRix.SkillType.SkillNormal);
                    // Near alley-oop: needs skill flag 134217728, a pass of at most 7 and a target
                    // within 4 of the rim. For example, a distance of 6 and a rim distance of 3
                    // give AlleyoopPass. The far check runs first and wins when both match.
                    if( isNearSkill && dis<=7 && TargetToRim <= 4)
                    {
                        RecvState(Cmd.CHARACTER_STATE.STATE_PASSOUT);
                        mPassEnum = Cmd.CharSkillTypeEnum.AlleyoopPass;
                        SetMotionRotate(GetYawTracePos(passother.mVecPos), false);

                        this.SendAlleyoopAnimCmd();
                        playPassAnim();
                        return;
                    }

                    // Fallback normal pass using the same strict bands as Event_DirectPass.
                    if (dis < 8)
                    {
                        CallMidllePass(false);
                    }
                    else if (dis < 12)
                    {
                        CallOverPass(false);
                    }
                    else if (dis < 18)
                    {
                        CallLongPass();
                    }
                    else
                    {
                        CallVeryLongPass();
                    }

                    this.StateFlow_PassStart(mPassEnum);
                }
            }
        }
    }

    /// <summary>
    /// Reads passother.mID, so it relies on the callers having already null-checked the target. The
    /// rotation is truncated to int (123.9 becomes 123), and both curPos and tgtPos are built from
    /// mVecPos.
    /// </summary>
    private void SendAlleyoopAnimCmd()
    {
        Cmd.AllyoopAnimCmd cmd = new Cmd.AllyoopAnimCmd();
        cmd.charid = mID;
        cmd.passtype = (int)mPassEnum;
        cmd.fRotate = (int)mfRotateAim;
        cmd.tcharid = passother.mID;
        cmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
        cmd.tgtPos = MatchTinyUtil.SendMsgPos(mVecPos);

        SingletonO<NetClient>.Instance.Client_SendCommand<Cmd.AllyoopAnimCmd>(
            (int)Cmd.Command.SCENE_USER_PROTOCMD, (int)Cmd.SceneUserParam.ALLYOOP_ANIM_CMD,
            cmd);
    }

    /// <summary>
    /// Drops the pass target and the drive-in arm, and clears mLayup_DS_Pass.
    /// </summary>
    private void ClearPassOutParam()
    {
        passother = null;
        isDriveInPass = false;
        mLayup_DS_Pass = false;
    }

    public void StateFlow_PassStart(Cmd.CharSkillTypeEnum eCurSkill, bool isQEPass = false)
    {
        // With no target, nothing happens: no state change, no command and no animation.
        if (passother == null)
        {
            return;
        }
        
        // Only the local character, with a pass type that needs stopping, returns to stand and may
        // turn to the target. Every caller in this file passes mPassEnum itself, so eCurSkill and
        // mPassEnum hold the same value when IsNeedRotateToTarget reads it.
        if (isMe && IsNeedStopMove(eCurSkill))
        {
            //传球动作停止前端移动
            revToStandState();
            if (IsNeedRotateToTarget(mPassEnum))
            {
                this.SetMotionRotate(GetYawTracePos(passother.mVecPos), false);
            }
        }

        mPassEnum = eCurSkill;
        // The state is set before the command is sent and the animation is played, so both see
        // STATE_PASSOUT.
        RecvState(Cmd.CHARACTER_STATE.STATE_PASSOUT);

        this.SendState_PassAnim();

        this.playPassAnim();
        if (isQEPass)
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent((uint)GameEventEnum.EVENT_ADD_TRAIL, BasketballTrailType.QEPass_PG));
        }
    }

    public void SendState_PassAnim()
    {
        // Runs before the null check and receives mPassEnum by ref, so it can replace the pass
        // type that the command sends.
        SetTestSkill(Cmd.CHARACTER_STATE.STATE_PASSOUT, ref mPassEnum);

        if (passother == null)
        {
            return;
        }

        Cmd.PassBallAnimCmd cmd = new Cmd.PassBallAnimCmd();
        cmd.charid = mID;
        cmd.passtype = (int)mPassEnum;
        cmd.tcharid = passother.mID;

        Vector3 mVecTarPos = this.mVecPos;
        //相对于自身的目标坐标, y轴高度不统一; 相对于传球目标的坐标, y轴高度统一
        ExecPassAction(ref mVecTarPos);

        // The aim rotation is truncated to int for the message.
        cmd.fRotate = (int)mfRotateAim;
        cmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
        cmd.tgtPos = MatchTinyUtil.SendMsgPos(mVecTarPos);

        SingletonO<NetClient>.Instance.Client_SendCommand<Cmd.PassBallAnimCmd>(
            (int)Cmd.Command.SCENE_USER_PROTOCMD, (int)Cmd.SceneUserParam.PASS_BALL_ANIM_CMD, cmd);
    }

    public void StateFlow_PassLoop()
    {
        playPassAnim();
    }

    void Collision_PassOut(float deltatime)
    {
    }

    public void StateFlow_PassEnd()
    {
        // The animation is settled before passother is released; StateFlow_PassStart returns early
        // until a new target is chosen.
        animFinishKeepAct();
        passother = null;
    }

    //通知接球的人
    public void revPassInfoCmd(Cmd.PassBallRetCmd cmd)
    {
        // The local character skips the mirroring part but still sets up the ball flight below.
        if (this.isMe)
        {
        }
        else
        {
            RecvState(Cmd.CHARACTER_STATE.STATE_PASSOUT);
            this.mPassEnum = (Cmd.CharSkillTypeEnum)cmd.passtype;
            this.SetMotionRotate(cmd.fRotate, false);

            // Stop-move pass types snap straight to tgtPos. Other types get a curve from the
            // current position at ground level (y = 0) to tgtPos, followed by setPositionChange,
            // so the move is animated.
            if (IsNeedStopMove(mPassEnum))
            {
                //不播放位移动作, 执行一次tleport
                SetMotionPos(MatchTinyUtil.ReceiveServerVec(cmd.tgtPos), false);
            }
            else
            {
                setCurveSourcePos((int)mPassEnum, new Vector3(this.mVecPos.x, 0, this.mVecPos.z));
                setCurveEndPos((int)mPassEnum, cmd.tgtPos);
                setPositionChange();
            }

            playPassAnim();

            if (IsPassEQSkill(mPassEnum))
            {
                CEventMgr.Instance.TriggerEvent(new CGameEvent((uint)GameEventEnum.EVENT_ADD_TRAIL, BasketballTrailType.QEPass_PG));
            }
        }

        // If no character matches passtarget, no ball flight is set up.
        Character otherChar = SingletonO<CharManager>.Instance.getCharacter(cmd.passtarget);

        if (otherChar != null)
        {
            PathPassParam beParam = new PathPassParam();
            // The ball starts from mBallLink's transform. The catch point is asked of the receiver
            // using the passer id, the fly type and the result.
            beParam.mSourcePos = mBallLink.transform;
            beParam.mBallFlyType = getBallFlyTypeByPassType((Cmd.CharSkillTypeEnum)cmd.passtype);
            beParam.mTargetPos = otherChar.getCatchBallPoint(mID, beParam.mBallFlyType, cmd.result);
            beParam.mSourceID = mID;
            beParam.mTargetID = otherChar.mID;
            // Converts flyms from milliseconds to seconds; for example, 650 becomes 0.65.
            beParam.mfFlyTime = cmd.flyms / 1000.0f;
            SingletonO<BasketBall>.Instance.setPassParam(beParam);
            // Records the receiving character's id on CharManager.
            SingletonO<CharManager>.Instance.mPassInCharacterID = cmd.passtarget;
        }
    }
    #endregion
}
