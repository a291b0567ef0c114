/*
 * Runs the drive-in (突破) skill chain for the character controlled here. When a drive or fake
 * animation ends, StateFlow_DirveInEnd picks the next step: a drive, pivot, shot, move or stand.
 * It chooses from the skill in mDirveInEnum and the held direction key. While a drive plays,
 * StateFlow_DirveInFakeEnd lets a direction key switch it into a fake, marking m_nDirveInState as
 * DIRVEIN_PLAY_CHANGE; the end handler then maps that fake to its follow-up drive, so the two
 * methods loop through StateFlow_DirveInStart. Collision_DirveIn rolls outcomes against nearby
 * characters, using strength-ratio chances from the PROB_* helpers that are capped and handed to
 * NewBieFriendly by ref. The skill-group properties classify the current drive, and
 * ClearDirveInParam resets drive bookkeeping except during a power dribble.
 */
using System;
using System.Collections.Generic;
using Cmd;
using RalveRix;
using UnityEngine;
using Random = UnityEngine.Random;

// 突破
public partial class Character
{
    // 突破技能

    public void StateFlow_DirveInEnd()
    {
        // Runs when a drive or fake animation finishes. A character not controlled here reads no
        // input and just returns to standing, while the local one chains the next move from
        // mDirveInEnum.
        if (!isMe)
        {
            revToStandState();
            return;
        }

        // 持球突破快结束时,按当时的方向键给出下一个动作
        if (mDirveInEnum == CharSkillTypeEnum.DirveInLeftFakeRight || mDirveInEnum == CharSkillTypeEnum.DirveInRightFakeRight)
        {
            // A fake that finishes toward the right, from either victory side, launches the
            // right-hand victory drive at the same cross-over target mDestCrossOverCharID. The
            // left fakes in the next branch mirror this with the left hand.
            StateFlow_DirveInStart(
                CharSkillTypeEnum.DirveInRightVictory,
                this.mDestCrossOverCharID,
                HandIndex.HAND_RIGHT,
                false);
        }
        else if (mDirveInEnum == CharSkillTypeEnum.DirveInLeftFakeLeft || mDirveInEnum == CharSkillTypeEnum.DirveInRightFakeLeft)
        {
            StateFlow_DirveInStart(
                CharSkillTypeEnum.DirveInLeftVictory,
                this.mDestCrossOverCharID,
                HandIndex.HAND_LEFT,
                false);
        }
        else if (mDirveInEnum == CharSkillTypeEnum.DirveInLeftFakeBack || mDirveInEnum == CharSkillTypeEnum.DirveInRightFakeBack)
        {
            // Back fakes keep the current hand in m_eHandIndex and continue into
            // DirveInBackVictory. When that drive ends, the move-key branch further down can turn
            // it into a swap-back fake.
            StateFlow_DirveInStart(
                CharSkillTypeEnum.DirveInBackVictory,
                this.mDestCrossOverCharID,
                m_eHandIndex,
                false);
        }
        else if (mDirveInEnum == CharSkillTypeEnum.DirveInFakeSwap2LeftLeft || mDirveInEnum == CharSkillTypeEnum.DirveInFakeSwap2RightLeft)
        {
            // Swap fakes resolve into the swap drive named by their last direction. For example,
            // both DirveInFakeSwap2LeftLeft and DirveInFakeSwap2RightLeft end in DirveInSwap2Left
            // on the left hand.
            StateFlow_DirveInStart(
                CharSkillTypeEnum.DirveInSwap2Left,
                mDestCrossOverCharID,
                HandIndex.HAND_LEFT,
                false);
        }
        else if (mDirveInEnum == CharSkillTypeEnum.DirveInFakeSwap2RightRihgt || mDirveInEnum == CharSkillTypeEnum.DirveInFakeSwap2LeftRight)
        {
            StateFlow_DirveInStart(
                CharSkillTypeEnum.DirveInSwap2Right,
                mDestCrossOverCharID,
                HandIndex.HAND_RIGHT,
                false);
        }
        else if (mDirveInEnum == CharSkillTypeEnum.DirveInFakeSwap2LeftBack || mDirveInEnum == CharSkillTypeEnum.DirveInFakeSwap2RightBack)
        {
            // Swap-back fakes go to DirveInBackVictory like the plain back fakes, but the hand
            // here is set to HAND_LEFT instead of keeping m_eHandIndex.
            StateFlow_DirveInStart(
                CharSkillTypeEnum.DirveInBackVictory,
                mDestCrossOverCharID,
                HandIndex.HAND_LEFT,
                false);
        }
        else if (mDirveInEnum == CharSkillTypeEnum.DirveInPowerLeftFakeLeft)
        {
            // Each power fake stores its direction pair in m_nPowerDirveInType before the power
            // dribble starts: LEFT_LEFT here, then RIGHT_LEFT, LEFT_RIGHT and RIGHT_RIGHT in the
            // next three branches. The dribble side and hand always follow the last word of the
            // fake's name, so PowerRightFakeLeft also dribbles left.
            m_nPowerDirveInType = POWERDIRVEIN_TYPE.LEFT_LEFT;
            StateFlow_DirveInStart(
                CharSkillTypeEnum.DirveInPowerDirbbleLeft,
                mDestCrossOverCharID,
                HandIndex.HAND_LEFT,
                false);
        }
        else if (mDirveInEnum == CharSkillTypeEnum.DirveInPowerRightFakeLeft)
        {
            m_nPowerDirveInType = POWERDIRVEIN_TYPE.RIGHT_LEFT;
            StateFlow_DirveInStart(
                CharSkillTypeEnum.DirveInPowerDirbbleLeft,
                mDestCrossOverCharID,
                HandIndex.HAND_LEFT,
                false);
        }
        else if (mDirveInEnum == CharSkillTypeEnum.DirveInPowerLeftFakeRight)
        {
            m_nPowerDirveInType = POWERDIRVEIN_TYPE.LEFT_RIGHT;
            StateFlow_DirveInStart(
                CharSkillTypeEnum.DirveInPowerDirbbleRight,
                mDestCrossOverCharID,
                HandIndex.HAND_RIGHT,
                false);
        }
        else if (mDirveInEnum == CharSkillTypeEnum.DirveInPowerRightFakeRight)
        {
            m_nPowerDirveInType = POWERDIRVEIN_TYPE.RIGHT_RIGHT;
            StateFlow_DirveInStart(
                CharSkillTypeEnum.DirveInPowerDirbbleRight,
                mDestCrossOverCharID,
                HandIndex.HAND_RIGHT,
                false);
        }
        else if (mDirveInEnum == CharSkillTypeEnum.DirveInInBackDownReady)
        {
            // The step is set to DIRVEIN_PLAY_CHANGE before the back-down drive starts. This is
            // the same marker StateFlow_DirveInFakeEnd sets when it chains a fake, and the
            // back-victory branch below checks for it.
            m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;

            int moveKeyDir = 0;
            // IsMoveKeyDown reports whether a direction key is held and writes its code into
            // moveKeyDir. GetMoveKeyInputDir then turns that code into a world vector for the side
            // tests.
            bool isMove = IsMoveKeyDown(ref moveKeyDir);
            if (isMove)
            {
                float fYaw = 0;
                Vector3 vecMoveKey = GetMoveKeyInputDir(moveKeyDir, ref fYaw);
                // WhereLocate2Side classifies the key vector against mRimPos and mVecPos. Only a
                // DIR_LEFT result picks the left back-down drive; every other result, whatever it
                // is, starts the right one.
                DirEnum locate2Side = WhereLocate2Side(mRimPos, mVecPos, vecMoveKey);
                if (locate2Side == DirEnum.DIR_LEFT)
                {
                    StateFlow_DirveInStart(
                        CharSkillTypeEnum.DirveInInBackDownLeft,
                        mDestBackDownCharID,
                        m_eHandIndex,
                        false);
                }
                else
                {
                    StateFlow_DirveInStart(
                        CharSkillTypeEnum.DirveInInBackDownRight,
                        mDestBackDownCharID,
                        m_eHandIndex,
                        false);
                }
            }
            else
            {
                // With no key held, the back-down continues with defaultInBackDownDirveInSkill. It
                // uses the back-down target mDestBackDownCharID, not the cross-over target.
                StateFlow_DirveInStart(
                defaultInBackDownDirveInSkill,
                mDestBackDownCharID,
                m_eHandIndex,
                false);
            }


        }
        else if (mDirveInEnum == CharSkillTypeEnum.DirveInInBackDownLeft ||
           mDirveInEnum == CharSkillTypeEnum.DirveInInBackDownRight)
        {
            int moveKeyDir = 0;
            bool isMove = IsMoveKeyDown(ref moveKeyDir);
            // When a left or right back-down drive ends, no further drive is chained. A held key
            // only returns the character to moving, and no key returns it to standing.
            if (isMove)
            {
                float fYaw = 0;
                Vector3 vecMoveKey = GetMoveKeyInputDir(moveKeyDir, ref fYaw);
                DirEnum locate3Side = WhereLocate3Side(mRimPos, mVecPos, vecMoveKey);

                revToMoveState();
            }
            else
            {
                revToStandState();
            }
        }
        else
        {
            // 如果方向键有按,那么直接开始转圈,没有的话停步等待按键
            int moveKeyDir = 0;
            // For every other skill, whether a key is held decides between a chained drive, a
            // pivot, a shot, or moving or standing.
            bool isMove = IsMoveKeyDown(ref moveKeyDir);
            if (isMove)
            {

                //特技动作击打完篮筐不能再进入另外一个动作	特殊处理，为后续动作流畅
                if (mDirveInEnum == CharSkillTypeEnum.DirveInPowerDirbbleReady)
                {
                    // Power dribble ready with a key held: the step goes back to DIRVEIN_PLAY and
                    // the power type to NORMAL before the dribble side is chosen.
                    m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY;
                    m_nPowerDirveInType = POWERDIRVEIN_TYPE.NORMAL;

                    float fYaw = 0;
                    Vector3 vecMoveKey = GetMoveKeyInputDir(moveKeyDir, ref fYaw);
                    DirEnum locate3Side = WhereLocate3Side(mRimPos, mVecPos, vecMoveKey);
                    // The dribble side is mirrored against the key result. DIR_RIGHT from
                    // WhereLocate3Side starts the left power dribble with the left hand, and
                    // DIR_LEFT starts the right power dribble with the right hand.
                    if (locate3Side == DirEnum.DIR_RIGHT)
                    {
                        StateFlow_DirveInStart(
                            CharSkillTypeEnum.DirveInPowerDirbbleLeft,
                            mDestCrossOverCharID,
                            HandIndex.HAND_LEFT,
                            false);
                    }
                    else if (locate3Side == DirEnum.DIR_LEFT)
                    {
                        StateFlow_DirveInStart(
                            CharSkillTypeEnum.DirveInPowerDirbbleRight,
                            mDestCrossOverCharID,
                            HandIndex.HAND_RIGHT,
                            false);
                    }
                    else
                    {
                        //在突破篮下的时候如果是3点方向，那么此时的随机方向也是有问题的（理论上不会出现）
                        bool isDirection = Random.Range(0, 2) == 0;
                        // Random.Range with int bounds 0 and 2 returns 0 or 1. So a back result,
                        // or any other non-side result, picks the left or right power dribble with
                        // even odds.
                        if (isDirection)
                        {
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInPowerDirbbleLeft,
                                mDestCrossOverCharID,
                                HandIndex.HAND_LEFT,
                                false);
                        }
                        else
                        {
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInPowerDirbbleRight,
                                mDestCrossOverCharID,
                                HandIndex.HAND_RIGHT,
                                false);
                        }
                    }
                    // resetMoveKeyDown is called only in this power-ready branch, after one of the
                    // power dribbles has been started.
                    resetMoveKeyDown();
                }
                else if (mDirveInEnum == CharSkillTypeEnum.DirveInBackVictory)
                {
                    // From a back victory, a side key can chain a swap-back fake only when
                    // isSkillFitOut accepts 1048576UL and the step is not DIRVEIN_PLAY_CHANGE.
                    // DIR_LEFT gives the left swap-back fake and DIR_RIGHT the right one.
                    if (isSkillFitOut(1048576UL, SkillType.SkillNormal)
                        && m_nDirveInState != DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE)
                    {
                        float fYaw = 0;
                        Vector3 vecMoveKey = GetMoveKeyInputDir(moveKeyDir, ref fYaw);
                        DirEnum locate3Side = WhereLocate3Side(mRimPos, mVecPos, vecMoveKey);
                        if (locate3Side == DirEnum.DIR_LEFT)
                        {
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInFakeSwap2LeftBack,
                                mDestCrossOverCharID,
                                HandIndex.HAND_LEFT,
                                false);
                        }
                        else if (locate3Side == DirEnum.DIR_RIGHT)
                        {
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInFakeSwap2RightBack,
                                mDestCrossOverCharID,
                                HandIndex.HAND_RIGHT,
                                false);
                        }
                        else if (IsKeyDown(InputSys.KeyType.EventShootDown))
                        {
                            if (!Event_Shoot(true))
                            {
                                revToMoveState();
                            }
                        }
                        else
                        {
                            revToMoveState();
                        }
                    }
                    else if (IsKeyDown(InputSys.KeyType.EventShootDown))
                    {
                        if (!Event_Shoot(true))
                        {
                            revToMoveState();
                        }
                    }
                    else
                    {
                        revToMoveState();
                    }
                }
                else if (mDirveInEnum == CharSkillTypeEnum.DirveInPowerDirbbleLeft
                        || mDirveInEnum == CharSkillTypeEnum.DirveInPowerDirbbleRight)
                {
                    // Ending a left or right power dribble sets DIRVEIN_READY and pivots in place
                    // with StandBoth and mfRotate instead of moving. The no-key branch below does
                    // the same.
                    m_nDirveInState = DIRVEIN_STEP.DIRVEIN_READY;
                    StateFlow_PivotStart(CharSkillTypeEnum.StandBoth, mfRotate);
                }
                else
                {
                    // Any other drive ends at DIRVEIN_READY and offers a shot if the shoot key is
                    // down. Otherwise, or if Event_Shoot fails, the character moves.
                    m_nDirveInState = DIRVEIN_STEP.DIRVEIN_READY;
                    if (IsKeyDown(InputSys.KeyType.EventShootDown))
                    {
                        if (!Event_Shoot(true))
                        {
                            revToMoveState();
                        }
                    }
                    else
                    {
                        revToMoveState();
                    }
                }
            }
            else
            {
                // The no-key branch gives the same outcomes as the key branch above, except that
                // every fallback is standing instead of moving.
                if (mDirveInEnum == CharSkillTypeEnum.DirveInPowerDirbbleLeft
                          || mDirveInEnum == CharSkillTypeEnum.DirveInPowerDirbbleRight)
                {
                    m_nDirveInState = DIRVEIN_STEP.DIRVEIN_READY;
                    StateFlow_PivotStart(CharSkillTypeEnum.StandBoth, mfRotate);
                }
                else if (mDirveInEnum == CharSkillTypeEnum.DirveInPowerDirbbleReady)
                {
                    m_nDirveInState = DIRVEIN_STEP.DIRVEIN_READY;
                    // A power dribble ready with no key turns the character to the yaw
                    // Basketery.GetYaw returns for mVecPos, then stands. The rotation comes first
                    // so the stand starts already facing that way.
                    SetMotionRotate(SingletonO<Basketery>.Instance.GetYaw(mVecPos, false), true);

                    revToStandState();

                }
                else
                {
                    // Drives not handled above end at DIRVEIN_READY. They shoot if the shoot key
                    // is down and Event_Shoot accepts it, otherwise they stand.
                    m_nDirveInState = DIRVEIN_STEP.DIRVEIN_READY;
                    if (IsKeyDown(InputSys.KeyType.EventShootDown))
                    {
                        if (!Event_Shoot(true))
                        {
                            revToStandState();
                        }
                    }
                    else
                    {
                        revToStandState();
                    }
                }
            }

        }
    }


    /// <summary>
    /// 突破中发生碰撞
    /// </summary>
    /// <param name="fTimeDelta">Time delta.</param>
    void Collision_DirveIn(float fTimeDelta)
    {
        // Only the locally controlled character resolves drive collisions; for every other
        // character the method returns at once.
        if (!isMe)
        {
            return;
        }
        // Power, swap-back, back-victory, under-basket and back-down drives skip collisions
        // entirely. The back-down test reads mDirveInEnum, while the other four read mCurState and
        // mCurStateType. So the left and right victory drives and their fakes are among the drives
        // that do reach the checks.
        if (isPowerDirveInSkill
            || isBack2DirveInSkill
            || isBehindDiveInSkill
            || isGoalUnderDirveInSkill
            || isInBackDownDirveInSkill(mDirveInEnum))
        {
            return;
        }

        Vector3 vecOtherPos = Vector3.zero;
        Vector3 vecDelta = Vector3.zero;
        float fColiDist = 0.0f;

        // 与其他角色的碰撞检测
        List<Character> chars = SingletonO<CharManager>.Instance.getListCharacters();
        // Every other character in CharManager's list is checked on each call. The loop does not
        // stop after a reaction starts, so more than one character can trigger a reaction in the
        // same call.
        for (int i = 0; i < chars.Count; i++)
        {
            Character other = chars[i];
            if (this.mID == other.mID)
            {
                continue;
            }

            CHARACTER_STATE otherState = other.mCurState;
            CharSkillTypeEnum otherCharSkillTypeEnum = other.mCurStateType;
            FSM_PLAY otherFSM = other.mFSMPlay;

            vecOtherPos = other.mVecPos;
            // The offset points from the other character to this one. With y zeroed, its length is
            // the horizontal collision distance, and after Normalize it becomes a unit push-away
            // direction.
            vecDelta = this.mVecPos - vecOtherPos;

            vecDelta.y = 0.0f;
            fColiDist = vecDelta.magnitude;
            vecDelta.Normalize();

            // 对手倒地,则可能摔倒,补救技能,突破推倒行为,或者G补救(推倒由状态机控制)
            if (otherState == CHARACTER_STATE.STATE_FACEUP)
            {
                // A face-up character is handled only by this block, and the continue below skips
                // the general checks whether or not it is within 1.0. Only within that distance is
                // anything rolled.
                if (fColiDist < 1.0f)
                {
                    // backFixPos is a retreat of COLL_BACK_FIX against the facing direction
                    // mVecDir. It is used for every outcome that only stops the drive.
                    Vector3 backFixDir = -this.mVecDir * COLL_BACK_FIX;
                    Vector3 backFixPos = this.mVecPos + backFixDir;

                    // 推翻补正
                    float fDownProb = 0;
                    PROB_DOWN_FACEUP_COLL(other.StatStr, this.StatStr, out fDownProb);

                    // If the knockdown roll succeeds, the driver normally turns toward the downed
                    // character and collides half a unit away from it, then sends the lose-ball
                    // command. If isCoachSkill succeeds for Skill_DirveIn_LostBall at that chance,
                    // the driver instead steps back and stands.
                    if (DecideProb(fDownProb))
                    {
                        if (isCoachSkill(CoachSkill.Skill_DirveIn_LostBall, fDownProb))
                        {
                            SetMotionPos(backFixPos, false);
                            StateFlow_CollisionToStand(null, true, 1);
                        }
                        else
                        {
                            SetMotionRotate(GetYawTracePos(vecOtherPos), false);
                            backFixPos = mVecPos + vecDelta * 0.5f;
                            StateFlow_CollisionStart(CharSkillTypeEnum.CollisionMoveLoseBall, MatchTinyUtil.SendMsgPos(backFixPos), other, fDownProb);
                            StateFlow_SendLoseBallCmd();
                        }
                    }
                    else
                    {

                        // probOne keeps the first chance because fDownProb is overwritten by the
                        // second roll's value.
                        float probOne = fDownProb;
                        //推翻机制 判断
                        PROB_LOSE_FACEUP_COLL(other.StatStr, this.StatStr, out fDownProb);
                        if (DecideProb(fDownProb))//每个的几率都不一样了
                        {
                            if (isCoachSkill(CoachSkill.Skill_DirveIn_LostBall, fDownProb))
                            {
                                SetMotionPos(backFixPos, false);
                                StateFlow_CollisionToStand(null, true, 1);
                            }
                            else
                            {
                                // Losing the ball on the second roll places the collision half a
                                // unit behind the facing direction and uses StealOutNormal instead
                                // of CollisionMoveLoseBall.
                                backFixPos = mVecPos - mVecDir * 0.5f;
                                // The chance reported to the collision is the second value times
                                // the first roll's miss rate. For example, 20.75 and 20.75 give
                                // 20.75 × (100 − 20.75) / 100 ≈ 16.44.
                                StateFlow_CollisionStart(CharSkillTypeEnum.StealOutNormal, MatchTinyUtil.SendMsgPos(backFixPos), other, fDownProb * (100.0f - probOne) / 100);
                                StateFlow_SendLoseBallCmd();
                            }
                        }
                        else
                        {
                            // If both face-up rolls fail, the driver only steps back by
                            // COLL_BACK_FIX and stands.
                            SetMotionPos(backFixPos, false);
                            StateFlow_CollisionToStand(null, true, 1);
                        }
                    }
                }
                continue;
            }

            if (fColiDist < 1.0f)
            {
                // Touching a teammate within 1.0 always stops the drive with the short step back,
                // with no roll.
                if (other.mTeamID == mTeamID)
                {
                    Vector3 backFixDir = -this.mVecDir * COLL_BACK_FIX;
                    Vector3 backFixPos = this.mVecPos + backFixDir;
                    SetMotionPos(backFixPos, false);
                    StateFlow_CollisionToStand(null, true, 1);
                    continue;
                }

                switch (otherState)
                {
                    case CHARACTER_STATE.STATE_CHECK:
                        {
                            // Opponents in STATE_CHECK are passed through with no effect. The
                            // continue inside the switch moves on to the next character, while
                            // every other state breaks out to the rolls.
                            continue;
                        }
                    default:
                        {
                            break;
                        }
                }

                Vector3 backFixDir2 = -this.mVecDir * COLL_BACK_FIX;
                Vector3 backFixPos2 = this.mVecPos + backFixDir2;

                // 推翻补正
                float fDownProb2 = 0;
                // Against any other opponent within 1.0, up to three rolls run in order:
                // knockdown, then lose-ball, then forced pivot. A failed knockdown roll only stops
                // the drive with the step back.
                PROB_DOWN_DRIVEIN_COLL(other.StatStr, this.StatStr, out fDownProb2);

                if (DecideProb(fDownProb2))
                {
                    // firstProb holds the knockdown chance, because fDownProb2 is reused for the
                    // next two rolls.
                    float firstProb = fDownProb2;

                    // 持球失误补正
                    PROB_LOSEBALL_DRIVEIN_COLL(other.StatStr, this.StatStr, out fDownProb2);
                    if (DecideProb(fDownProb2))
                    {

                        if (isCoachSkill(CoachSkill.Skill_DirveIn_LostBall, fDownProb2))
                        {
                            SetMotionPos(backFixPos2, false);
                            StateFlow_CollisionToStand(null, true, 1);
                        }
                        else
                        {
                            backFixPos2 = mVecPos - mVecDir * 0.5f;
                            // The reported chance scales the lose-ball value by (100 − firstProb)
                            // / 100. For example, a knockdown of 1.2499 and a lose-ball of 11 give
                            // about 10.86.
                            StateFlow_CollisionStart(CharSkillTypeEnum.StealOutNormal, MatchTinyUtil.SendMsgPos(backFixPos2), other, fDownProb2 * (100.0f - firstProb) / 100);
                            StateFlow_SendLoseBallCmd();
                        }
                    }
                    else
                    {
                        // 被迫打圈脱离
                        PROB_TRELING_DRIVEIN_COLL(other.StatStr, this.StatStr, out fDownProb2);
                        // If the ball is kept, a third roll decides between a forced pivot
                        // (StandBoth with mfRotate) after the step back, or just stopping and
                        // standing.
                        if (DecideProb(fDownProb2))
                        {

                            SetMotionPos(backFixPos2, false);
                            StateFlow_PivotStart(CharSkillTypeEnum.StandBoth, mfRotate);
                        }
                        else
                        {
                            SetMotionPos(backFixPos2, false);
                            StateFlow_CollisionToStand(null, true, 1);
                        }
                    }
                }
                else
                {
                    SetMotionPos(backFixPos2, false);
                    StateFlow_CollisionToStand(null, true, 1);
                }
            }
        }
    }

    /// <summary>
    /// 面上碰撞补救
    /// </summary>
    void PROB_DOWN_FACEUP_COLL(float other_StatStr, float me_StatStr, out float fProb)
    {
        // The chance rises linearly with the other's strength over this character's: other/me ×
        // 7.125 + 13.625. Equal strength gives 20.75 and double gives 27.875; above a ratio of
        // about 3.7 it is capped at 40. The cap applies before
        // NewBieFriendly.CheckCollisionDownProb gets the value by ref and may change it.
        fProb = (other_StatStr / me_StatStr) * 7.125f + (5.5f * 2 + 2.625f);

        if (fProb > 40)
        {
            fProb = 40f;
        }

        //新手用户
        NewBieFriendly.CheckCollisionDownProb(this, ref fProb);
    }


    void PROB_LOSE_FACEUP_COLL(float other_StatStr, float me_StatStr, out float fProb)
    {
        // This uses the same formula and cap of 40 as PROB_DOWN_FACEUP_COLL. For a given pair of
        // strengths, the face-up second roll therefore starts from the same value as the first.
        fProb = (other_StatStr / me_StatStr) * 7.125f + (5.5f * 2 + 2.625f);

        if (fProb > 40)
        {
            fProb = 40f;
        }

        //新手用户
        NewBieFriendly.CheckCollisionDownProb(this, ref fProb);
    }

    /// <summary>
    /// 推翻
    /// </summary>
    void PROB_DOWN_DRIVEIN_COLL(float other_StatStr, float me_StatStr, out float fProb)
    {
        // Knockdown chance in a normal drive: other/me × 1.875 − 0.6251. This gives 1.2499 at
        // equal strength and 3.1249 at double; it is capped at 10 above a ratio of about 5.67 and
        // is negative below a ratio of about 0.333.
        fProb = (other_StatStr / me_StatStr) * 1.875f - 0.6251f;
        if (fProb > 10)
        {
            fProb = 10f;
        }
        //新手用户
        NewBieFriendly.CheckCollisionDownProb(this, ref fProb);
    }

    void PROB_LOSEBALL_DRIVEIN_COLL(float other_StatStr, float me_StatStr, out float fProb)
    {
        // other/me × 4.5 + 6.5 gives 11 at equal strength and 15.5 at double. The upper bound is
        // the field fForwardAngle rather than a constant, and NewBieFriendly may then change the
        // value.
        fProb = (other_StatStr / me_StatStr) * 4.5f + 6.5f;

        if (fProb > fForwardAngle)
        {
            fProb = fForwardAngle;
        }
        //新手用户
        NewBieFriendly.CheckCollisionDownProb(this, ref fProb);
    }

    void PROB_TRELING_DRIVEIN_COLL(float other_StatStr, float me_StatStr, out float fProb)
    {
        // This uses the same formula and fForwardAngle bound as PROB_LOSEBALL_DRIVEIN_COLL, so the
        // forced-pivot roll starts from the lose-ball value.
        fProb = (other_StatStr / me_StatStr) * 4.5f + 6.5f;
        if (fProb > fForwardAngle)
        {
            fProb = fForwardAngle;
        }
        //新手用户
        NewBieFriendly.CheckCollisionDownProb(this, ref fProb);
    }


    public void StateFlow_DirveInFakeEnd()
    {
        // Only the local character can turn a drive into a fake; other characters return without
        // change.
        if (!isMe)
        {
            return;
        }

        // Under-basket and back-down drives, including their ready states, never take a fake here.
        if (mDirveInEnum == CharSkillTypeEnum.DirveInUnderLeftNormal ||
            mDirveInEnum == CharSkillTypeEnum.DirveInUnderReady ||
           mDirveInEnum == CharSkillTypeEnum.DirveInUnderRightNormal ||
           mDirveInEnum == CharSkillTypeEnum.DirveInInBackDownLeft ||
           mDirveInEnum == CharSkillTypeEnum.DirveInInBackDownReady ||
           mDirveInEnum == CharSkillTypeEnum.DirveInInBackDownRight)
        {
            return;
        }

        // Fakes are offered only during DIRVEIN_PLAY. Each fake started below sets
        // DIRVEIN_PLAY_CHANGE first, so later calls do nothing until the step is set back to
        // DIRVEIN_PLAY.
        if (m_nDirveInState == DIRVEIN_STEP.DIRVEIN_PLAY)
        {
            // 获取方向
            int moveKeyDir = 0;
            bool isMove = IsMoveKeyDown(ref moveKeyDir);
            if (isMove)
            {
                // Whenever a key is held, InputSys.Instance.OnKeyUp_A() is called before the
                // direction is read, whether or not a fake ends up starting.
                InputSys.Instance.OnKeyUp_A();

                float fYaw = 0;
                Vector3 vecMoveKey = GetMoveKeyInputDir(moveKeyDir, ref fYaw);

                // The character is turned toward the rim before the key direction is classified.
                SetMotionRotate(GetYawTracePos(mRimPos), false);
                DirEnum fakeDir = DirEnum.DIR_NONE;
                // A back result stays possible only when isBackAsStart is false and isSkillFitOut
                // accepts 524288UL; otherwise it becomes left or right with even odds. Results
                // other than left, right or back match no branch below, so the drive continues.
                if (!isBackAsStart && isSkillFitOut(524288UL, SkillType.SkillNormal))
                {
                    fakeDir = WhereLocate3Side(mRimPos, mVecPos, vecMoveKey);
                }
                else
                {
                    fakeDir = WhereLocate3Side(mRimPos, mVecPos, vecMoveKey);
                    if (fakeDir == DirEnum.DIR_BACK)
                    {
                        bool isDirection = Random.Range(0, 2) == 0;
                        if (isDirection)
                            fakeDir = DirEnum.DIR_LEFT;
                        else
                            fakeDir = DirEnum.DIR_RIGHT;
                    }
                }

                // Victory drives set their own conditions per direction. A fake toward the drive's
                // own side needs a PG or SF profession plus isSkillFitOut(16777216UL). The
                // opposite side needs any profession except C plus canDriveInFake, and back needs
                // only canDriveInFake. Any unmet condition leaves the drive running unchanged.
                if (mDirveInEnum == CharSkillTypeEnum.DirveInLeftVictory)
                {
                    if (fakeDir == DirEnum.DIR_LEFT)
                    {
                        if (mProfession == Cmd.UserProfession.PRO_PG || mProfession == Cmd.UserProfession.PRO_SF)
                        {
                            if (isSkillFitOut(16777216UL, SkillType.SkillNormal))
                            {
                                m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                                StateFlow_DirveInStart(
                                    CharSkillTypeEnum.DirveInLeftFakeLeft,
                                    this.mDestCrossOverCharID,
                                    HandIndex.HAND_LEFT,
                                    false);
                            }
                        }
                    }
                    else if (fakeDir == DirEnum.DIR_RIGHT)
                    {
                        if (mProfession != Cmd.UserProfession.PRO_C && canDriveInFake)
                        {
                            m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInLeftFakeRight,
                                this.mDestCrossOverCharID,
                                HandIndex.HAND_RIGHT,
                                false);
                        }
                    }
                    else if (fakeDir == DirEnum.DIR_BACK)
                    {
                        if (canDriveInFake)
                        {
                            m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInLeftFakeBack,
                                this.mDestCrossOverCharID,
                                HandIndex.HAND_RIGHT,
                                false);
                        }
                    }
                }
                else if (mDirveInEnum == CharSkillTypeEnum.DirveInRightVictory)
                {
                    // The right victory drive mirrors the left one. Only its back fake keeps
                    // m_eHandIndex, where the left back fake sets HAND_RIGHT.
                    if (fakeDir == DirEnum.DIR_RIGHT)
                    {
                        if (mProfession == Cmd.UserProfession.PRO_PG || mProfession == Cmd.UserProfession.PRO_SF)
                        {
                            if (isSkillFitOut(16777216UL, SkillType.SkillNormal))
                            {
                                m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                                StateFlow_DirveInStart(
                                    CharSkillTypeEnum.DirveInRightFakeRight,
                                    this.mDestCrossOverCharID,
                                    HandIndex.HAND_RIGHT,
                                    false);
                            }
                        }
                    }
                    else if (fakeDir == DirEnum.DIR_LEFT)
                    {
                        if (mProfession != Cmd.UserProfession.PRO_C && canDriveInFake)
                        {
                            m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInRightFakeLeft,
                                this.mDestCrossOverCharID,
                                HandIndex.HAND_LEFT,
                                false);
                        }
                    }
                    else if (fakeDir == DirEnum.DIR_BACK)
                    {
                        if (canDriveInFake)
                        {
                            m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInRightFakeBack,
                                this.mDestCrossOverCharID,
                                m_eHandIndex,
                                false);
                        }
                    }
                }
                else if (mDirveInEnum == CharSkillTypeEnum.DirveInSwap2Left)
                {
                    // For swap drives, the same-side fake needs isSkillFitOut(16777216UL) but no
                    // profession check. The opposite-side fake from Swap2Left also excludes C,
                    // while from Swap2Right it needs only canDriveInFake.
                    if (fakeDir == DirEnum.DIR_LEFT)
                    {
                        if (isSkillFitOut(16777216UL, SkillType.SkillNormal))
                        {
                            m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInFakeSwap2LeftLeft,
                                this.mDestCrossOverCharID,
                                HandIndex.HAND_LEFT,
                                false);
                        }
                    }
                    else if (fakeDir == DirEnum.DIR_RIGHT)
                    {
                        if (mProfession != Cmd.UserProfession.PRO_C && canDriveInFake)
                        {
                            m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInFakeSwap2LeftRight,
                                this.mDestCrossOverCharID,
                                HandIndex.HAND_RIGHT,
                                false);
                        }
                    }
                    else if (fakeDir == DirEnum.DIR_BACK)
                    {
                        if (canDriveInFake)
                        {
                            m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInFakeSwap2LeftBack,
                                this.mDestCrossOverCharID,
                                m_eHandIndex,
                                false);
                        }
                    }
                }
                else if (mDirveInEnum == CharSkillTypeEnum.DirveInSwap2Right)
                {
                    if (fakeDir == DirEnum.DIR_RIGHT)
                    {
                        if (isSkillFitOut(16777216UL, SkillType.SkillNormal))
                        {
                            m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInFakeSwap2RightRihgt,
                                this.mDestCrossOverCharID,
                                HandIndex.HAND_RIGHT,
                                false);
                        }
                    }
                    else if (fakeDir == DirEnum.DIR_LEFT)
                    {
                        if (canDriveInFake)
                        {
                            m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInFakeSwap2RightLeft,
                                this.mDestCrossOverCharID,
                                HandIndex.HAND_LEFT,
                                false);
                        }
                    }
                    else if (fakeDir == DirEnum.DIR_BACK)
                    {
                        if (canDriveInFake)
                        {
                            m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInFakeSwap2RightBack,
                                this.mDestCrossOverCharID,
                                m_eHandIndex,
                                false);
                        }
                    }
                }
                //特技
                if (mDirveInEnum == CharSkillTypeEnum.DirveInPowerDirbbleLeft)
                {
                    // Only PF and C can fake out of a power dribble. The dribble's own side starts
                    // the fake named for the other side with no skill check, while the other side
                    // needs isSkillFitOut(512UL). For example, a left dribble with a left key
                    // starts DirveInPowerLeftFakeRight, which StateFlow_DirveInEnd turns into a
                    // right power dribble.
                    if (fakeDir == DirEnum.DIR_LEFT)
                    {
                        if (mProfession == Cmd.UserProfession.PRO_PF || mProfession == Cmd.UserProfession.PRO_C)
                        {
                            m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInPowerLeftFakeRight,
                                this.mDestCrossOverCharID,
                                HandIndex.HAND_LEFT,
                                false);
                        }
                    }
                    else if (fakeDir == DirEnum.DIR_RIGHT)
                    {
                        if (mProfession == Cmd.UserProfession.PRO_PF || mProfession == Cmd.UserProfession.PRO_C)
                        {
                            if (isSkillFitOut(512UL, SkillType.SkillNormal))
                            {
                                m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                                StateFlow_DirveInStart(
                                    CharSkillTypeEnum.DirveInPowerLeftFakeLeft,
                                    this.mDestCrossOverCharID,
                                    HandIndex.HAND_RIGHT,
                                    false);
                            }
                        }
                    }
                }
                else if (mDirveInEnum == CharSkillTypeEnum.DirveInPowerDirbbleRight)
                {
                    // The right power dribble mirrors the left one. A right key starts
                    // DirveInPowerRightFakeLeft on the right hand, and a left key with 512UL
                    // starts DirveInPowerRightFakeRight on the left hand.
                    if (fakeDir == DirEnum.DIR_RIGHT)
                    {
                        if (mProfession == Cmd.UserProfession.PRO_PF || mProfession == Cmd.UserProfession.PRO_C)
                        {
                            m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                            StateFlow_DirveInStart(
                                CharSkillTypeEnum.DirveInPowerRightFakeLeft,
                                this.mDestCrossOverCharID,
                                HandIndex.HAND_RIGHT,
                                false);
                        }
                    }
                    else if (fakeDir == DirEnum.DIR_LEFT)
                    {
                        if (mProfession == Cmd.UserProfession.PRO_PF || mProfession == Cmd.UserProfession.PRO_C)
                        {
                            if (isSkillFitOut(512UL, SkillType.SkillNormal))
                            {
                                m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY_CHANGE;
                                StateFlow_DirveInStart(
                                    CharSkillTypeEnum.DirveInPowerRightFakeRight,
                                    this.mDestCrossOverCharID,
                                    HandIndex.HAND_LEFT,
                                    false);
                            }
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// True only in STATE_DIRVEIN while mCurStateType is a left or right victory drive or one of
    /// their six fakes. It reads mCurStateType, not mDirveInEnum.
    /// </summary>
    bool isDirveInNormalSkill
    {
        get
        {
            return mCurState == CHARACTER_STATE.STATE_DIRVEIN &&
                (
                mCurStateType == CharSkillTypeEnum.DirveInLeftVictory
                || mCurStateType == CharSkillTypeEnum.DirveInRightVictory
                || mCurStateType == CharSkillTypeEnum.DirveInLeftFakeLeft
                || mCurStateType == CharSkillTypeEnum.DirveInLeftFakeRight
                || mCurStateType == CharSkillTypeEnum.DirveInLeftFakeBack
                || mCurStateType == CharSkillTypeEnum.DirveInRightFakeLeft
                || mCurStateType == CharSkillTypeEnum.DirveInRightFakeRight
                || mCurStateType == CharSkillTypeEnum.DirveInRightFakeBack
                );
        }
    }

    /// <summary>
    /// True in STATE_DIRVEIN for the two swap drives and their six swap fakes. Collision_DirveIn
    /// skips collisions while it holds.
    /// </summary>
    bool isBack2DirveInSkill
    {
        get
        {
            return mCurState == CHARACTER_STATE.STATE_DIRVEIN &&
                (
                mCurStateType == CharSkillTypeEnum.DirveInSwap2Left
                || mCurStateType == CharSkillTypeEnum.DirveInSwap2Right
                || mCurStateType == CharSkillTypeEnum.DirveInFakeSwap2LeftLeft
                || mCurStateType == CharSkillTypeEnum.DirveInFakeSwap2LeftBack
                || mCurStateType == CharSkillTypeEnum.DirveInFakeSwap2LeftRight
                || mCurStateType == CharSkillTypeEnum.DirveInFakeSwap2RightBack
                || mCurStateType == CharSkillTypeEnum.DirveInFakeSwap2RightLeft
                || mCurStateType == CharSkillTypeEnum.DirveInFakeSwap2RightRihgt
                );
        }
    }

    /// <summary>
    /// Covers only the two under-basket normal drives; DirveInUnderReady is not included, although
    /// StateFlow_DirveInFakeEnd also excludes it from fakes.
    /// </summary>
    bool isGoalUnderDirveInSkill
    {
        get
        {
            return mCurState == CHARACTER_STATE.STATE_DIRVEIN &&
                (
                mCurStateType == CharSkillTypeEnum.DirveInUnderLeftNormal
                || mCurStateType == CharSkillTypeEnum.DirveInUnderRightNormal
                );
        }
    }

    /// <summary>
    /// Covers the power dribble ready state, both power dribbles and all four power fakes, but only
    /// while the state is STATE_DIRVEIN.
    /// </summary>
    public bool isPowerDirveInSkill
    {
        get
        {
            return mCurState == CHARACTER_STATE.STATE_DIRVEIN &&
                (
                mCurStateType == CharSkillTypeEnum.DirveInPowerDirbbleReady
                || mCurStateType == CharSkillTypeEnum.DirveInPowerDirbbleLeft
                || mCurStateType == CharSkillTypeEnum.DirveInPowerDirbbleRight
                || mCurStateType == CharSkillTypeEnum.DirveInPowerLeftFakeLeft
                || mCurStateType == CharSkillTypeEnum.DirveInPowerLeftFakeRight
                || mCurStateType == CharSkillTypeEnum.DirveInPowerRightFakeLeft
                || mCurStateType == CharSkillTypeEnum.DirveInPowerRightFakeRight
                );
        }
    }

    public bool isInBackDownDirveInSkill(CharSkillTypeEnum eSkill)
    {
        // Tests the skill passed in rather than the current state, so it can be used with
        // mDirveInEnum. It counts the ready state as well as both sides.
        return eSkill == Cmd.CharSkillTypeEnum.DirveInInBackDownRight
            || eSkill == Cmd.CharSkillTypeEnum.DirveInInBackDownLeft
            || eSkill == Cmd.CharSkillTypeEnum.DirveInInBackDownReady;
    }

    public bool isBehindDiveInSkill
    {
        get
        {
            // True only for DirveInBackVictory during STATE_DIRVEIN.
            return mCurState == CHARACTER_STATE.STATE_DIRVEIN && mCurStateType == CharSkillTypeEnum.DirveInBackVictory;
        }
    }

    public bool isLeftDirveInSkill
    {
        get
        {
            // Counts both the left victory drive and the left swap drive as left drives; the fakes
            // of either are not counted.
            return mCurState == CHARACTER_STATE.STATE_DIRVEIN && (mCurStateType == CharSkillTypeEnum.DirveInLeftVictory || mCurStateType == CharSkillTypeEnum.DirveInSwap2Left);
        }
    }
    public bool isRightDirveInSkill
    {
        get
        {
            // The right-side counterpart, true for DirveInRightVictory or DirveInSwap2Right during
            // STATE_DIRVEIN.
            return mCurState == CHARACTER_STATE.STATE_DIRVEIN && (mCurStateType == CharSkillTypeEnum.DirveInRightVictory || mCurStateType == CharSkillTypeEnum.DirveInSwap2Right);
        }
    }

    public bool canDriveInFake
    {
        get
        {
            // Re-evaluates isSkillFitOut(4194304UL) on each read. It gates opposite-side and back
            // fakes in StateFlow_DirveInFakeEnd.
            return isSkillFitOut(4194304UL, SkillType.SkillNormal);
        }
    }

    public bool IsDirveInSkillNeedCalRatio
    {
        get
        {
            // Reads only mDirveInEnum, not mCurState. It is true for the two victory drives and
            // the two swap drives, and false for every fake.
            return mDirveInEnum == CharSkillTypeEnum.DirveInLeftVictory || mDirveInEnum == CharSkillTypeEnum.DirveInRightVictory ||
                mDirveInEnum == CharSkillTypeEnum.DirveInSwap2Left || mDirveInEnum == CharSkillTypeEnum.DirveInSwap2Right;
        }
    }

    void ClearDirveInParam()
    {
        // Drive bookkeeping is kept while mDirveInEnum is the power dribble ready, left or right
        // state. In those states isBackAsStart, m_bDirveIn, the elapsed time and m_nDirveInIndex
        // survive the call; for any other skill all four are reset.
        if (mDirveInEnum != CharSkillTypeEnum.DirveInPowerDirbbleReady
            && mDirveInEnum != CharSkillTypeEnum.DirveInPowerDirbbleLeft
            && mDirveInEnum != CharSkillTypeEnum.DirveInPowerDirbbleRight)
        {
            isBackAsStart = false;
            m_bDirveIn = false;
            m_fDirveInElapsedTime = 0.0f;
            m_nDirveInIndex = DirEnum.DIR_NONE;
        }

        if (Is3PointShootAfterDirveIn)
        {
            // The camera reset event fires whenever Is3PointShootAfterDirveIn is true, independent
            // of the power-dribble check above.
            CEventMgr.Instance.TriggerEvent(new CGameEvent(GAME_EVENT_ID.GE_TRAIL_RESET_CAMERA, BasketballTrailType.None));
        }
    }
}
