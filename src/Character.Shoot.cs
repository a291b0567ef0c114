/*
 * Event_Shoot is the shot entry point for the locally controlled character. It checks that scoring
 * is allowed and that the character is attacking in a usable state. It then picks a Cmd.ShootSet
 * from the court region, the move direction relative to the rim, the rim distance, the nearest
 * obstructor, height and jump stats, and skill checks. A fixed chain of overrides adjusts that
 * pick before it is dispatched to the Call* helpers or to the pivot, dunk and layup state flows.
 * Every Call* helper ends in StateFlow_ShootStart, which records the skill in mShootEnum and
 * m_eShootStateType. Jump shots start as Fake skills: StateFlow_ShootFakeEnd upgrades them to real
 * shots, and onShootAnimEnd sends a fake that is still pending back to stand or pivot, using
 * bCanFakeShootOnce set in Event_Shoot.
 */
using System;
using Cmd;
using RalveRix;
using UnityEngine;

public partial class Character
{
    /// <summary>
    /// Resets every shot field this partial shares to its idle value: no state, no skill,
    /// SHOOT_NONE, fake-once off, both timers zero, no send parameter, no alley-oop request and no
    /// result. A later Event_Shoot, fake-end check or anim-end check then reads no stale ShootSet
    /// or fake flag.
    /// </summary>
    private void ClearShootParam()
    {
        m_eShootState = Cmd.CHARACTER_STATE.STATE_NONE;
        m_eShootStateType = Cmd.CharSkillTypeEnum.None;
        mShootSet = Cmd.ShootSet.SHOOT_NONE;
        bCanFakeShootOnce = false;
        m_fShootElapsedTime = 0.0f;
        mSendShootParam = null;
        this.ShouldAllyoopShoot = false;
        this.mShootTime = 0.0f;
        this.ShootResult = false;
    }

    /// <summary>
    /// Returns false if scoring is off, the FSM is not attacking, the state is neither normal nor
    /// pivot (unless isAfterDirveIn), or the character is not local. Once past those checks it
    /// returns true, even when no key was held and no shot started.
    /// </summary>
    public bool Event_Shoot(bool isAfterDirveIn = false)
    {
        if (!SingletonO<CharManager>.Instance.canScore)
            return false;
        // isAfterDirveIn skips the state test, so a caller coming out of a drive-in can shoot from
        // a state that is neither normal nor pivot.
        if (this.mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK && (CharManager.IsNormalState(this.mCurState) || this.mCurState == Cmd.CHARACTER_STATE.STATE_PIVOT || isAfterDirveIn))
        {
            if (SingletonO<CharManager>.Instance.isMe(this.mID))
            {
                // True only when the call follows a drive-in and the DriveInShoot skill fits. It
                // feeds LENGTH_POST_LAYUP and GetLayUpSkill, and it later turns both dunk kinds
                // back into layups.
                bool bAfterDriveInFlag = isAfterDirveIn && isSkillFitOut(Skill_Out.DriveInShoot, SkillType.SkillNormal);
                ProfilerSample.BeginSample("4");
                int keyValue = 0;
                float fKeyRotate = 0.0f;
                Cmd.ShootSet shootSet = Cmd.ShootSet.SHOOT_NONE;
                DunkDisType dunk_Type = DunkDisType.None;
                // The first branch needs key 19 plus a move key and chooses by input direction.
                // The else-if handles key 19 alone and chooses by position only. With neither,
                // shootSet stays SHOOT_NONE and nothing starts.
                if (this.IsKeyDown(19) && this.IsMoveKeyDown(ref keyValue))
                {
                    // Fix Uncommon: Stand Both Skill Up Down for Fake Shoot
                    if (!bCanFakeShootOnce && mCurState == Cmd.CHARACTER_STATE.STATE_STAND
                        && (mCurStateType == Cmd.CharSkillTypeEnum.StandBoth || mCurStateType == Cmd.CharSkillTypeEnum.StandProtect))
                    {
                        // The flag is only raised from a StandBoth or StandProtect stand, and
                        // stays raised until ClearShootParam. onShootAnimEnd reads it to return a
                        // fake shot straight to stand instead of starting a pivot.
                        bCanFakeShootOnce = true;
                    }

                    InputSys.Instance.OnKeyUp_D_();
                    // Goal-under region order: behind the rim gives post-under or its dunk; the
                    // moving region gives post-side; facing the rim goes through distance,
                    // obstructor and dunk rolls; any other direction gives hook or goal-under.
                    if (this.mCharPosState == DirEnum.REGION_GOALUNDER)
                    {
                        Vector3 inputDir = this.GetMoveKeyInputDir(keyValue, ref fKeyRotate);
                        if (this.IsLocateBehindShootRegion())
                        {
                            // A dunk needs the PostAndGoalDunk skill and a DecideProb roll with
                            // 50. If either fails, the result is SHOOT_POSTUNDER.
                            shootSet = (!this.isSkillFitOut(Skill_Out.PostAndGoalDunk, SkillType.SkillRandom) || !this.DecideProb(50f, 0.0f)) ? Cmd.ShootSet.SHOOT_POSTUNDER : Cmd.ShootSet.SHOOT_POSUNDER_DUNK;
                        }
                        else if (this.IsLocateMovingShootRegion())
                        {
                            shootSet = Cmd.ShootSet.SHOOT_POSTSIDE;
                        }
                        else if (this.GetPostDirection(inputDir, this.mVecPos, this.mRimPos) == DirEnum.DIR_POST_FRONT)
                        {
                            // heightPlusJump gates the normal dunk roll. For example, mHeight 190
                            // plus StatJump 15 gives 205, so the roll is allowed. At 185 plus 10 =
                            // 195 the roll is skipped, and a dunk can come only from the coach
                            // skill in the branches that have it.
                            float layUpLength = this.LENGTH_POST_LAYUP(this.StatJump, bAfterDriveInFlag);
                            float heightPlusJump = this.mHeight + this.StatJump;
                            float distance_Of_Vector = this.GAGetDistance(this.mRimPos, this.mVecPos);
                            // Within 1.5 units of the rim, obstructors are ignored. Only a
                            // DUNK_PROB_NO_CHAR roll is made, with no coach-skill fallback, and a
                            // miss gives a layup tagged GoalUnder for the later CheckDunkOrLayup
                            // retry.
                            if (distance_Of_Vector < 1.5f)
                            {
                                float p_DunkProb;
                                this.DUNK_PROB_NO_CHAR(this.mHeight, this.StatJump, out p_DunkProb);
                                if (heightPlusJump >= 200f && this.DecideProb(p_DunkProb, 0.0f))
                                    shootSet = Cmd.ShootSet.SHOOT_POST_DUNK;
                                else
                                {
                                    dunk_Type = DunkDisType.GoalUnder;
                                    shootSet = Cmd.ShootSet.SHOOT_POST_LAYUP;
                                }
                            }
                            else
                            {
                                // The second argument bounds the search, so only an obstructor
                                // within 2 units counts here.
                                Character closedObstructor = this.GetClosedObstructor(this, 2f);
                                if(closedObstructor != null)
                                {
                                    Vector3 obstructorPos = closedObstructor.mVecPos;
                                    // In this region the obstruct test runs before the layup-reach
                                    // test, so an obstructor in the region or an overlap forces
                                    // SHOOT_OBSTRUCT at any distance. The drive-in branch below
                                    // tests it only inside layup reach.
                                    if (this.IsLocateInRegion(this.mVecPos, this.mRimPos, obstructorPos, this.GetObstructDis(closedObstructor)) || this.CheckIsInOverLap(0.6f))
                                    {
                                        shootSet = Cmd.ShootSet.SHOOT_OBSTRUCT;
                                        this.guideType = 141;
                                    }
                                    else if (layUpLength > distance_Of_Vector)//近距離上籃
                                    {
                                        float dunkProb = 0f;
                                        // DUNK_PROB is used when an obstructor exists and
                                        // DUNK_PROB_NO_CHAR when none does. Both give the
                                        // probability for the height-gated roll and for the
                                        // Skill_Dunk_Release coach-skill check.
                                        this.DUNK_PROB(this.mHeight, this.StatJump, out dunkProb);
                                        if (heightPlusJump >= 200f && this.DecideProb(dunkProb, 0.0f))
                                            shootSet = Cmd.ShootSet.SHOOT_POST_DUNK;
                                        else if (this.isCoachSkill(RalveRix.CoachSkill.Skill_Dunk_Release, dunkProb))
                                            shootSet = Cmd.ShootSet.SHOOT_POST_DUNK;
                                        else
                                        {
                                            // Tagging the layup Close lets the dispatch give it
                                            // one more dunk chance through CheckDunkOrLayup.
                                            dunk_Type = DunkDisType.Close;
                                            shootSet = Cmd.ShootSet.SHOOT_POST_LAYUP;
                                        }
                                    }
                                    else
                                        shootSet = Cmd.ShootSet.SHOOT_CLOSEUP;
                                }
                                else if (layUpLength > distance_Of_Vector)
                                {
                                    // This is the no-obstructor path. It has the same reach,
                                    // height and coach-skill rules as above, but uses the
                                    // probability from DUNK_PROB_NO_CHAR.
                                    float p_DunkProb = 0f;
                                    this.DUNK_PROB_NO_CHAR(this.mHeight, this.StatJump, out p_DunkProb);
                                    if (heightPlusJump >= 200f && this.DecideProb(p_DunkProb, 0.0f))
                                        shootSet = Cmd.ShootSet.SHOOT_POST_DUNK;
                                    else if (this.isCoachSkill(RalveRix.CoachSkill.Skill_Dunk_Release, p_DunkProb))
                                        shootSet = Cmd.ShootSet.SHOOT_POST_DUNK;
                                    else
                                    {
                                        dunk_Type = DunkDisType.Close;
                                        shootSet = Cmd.ShootSet.SHOOT_POST_LAYUP;
                                    }
                                }
                                else
                                    shootSet = Cmd.ShootSet.SHOOT_CLOSEUP;
                            }
                        }
                        else
                            shootSet = this.GetPostDirection(inputDir, this.mVecPos, this.mRimPos) == DirEnum.DIR_POST_BACK ? (!this.isSkillFitOut(Skill_Out.PostAndNegativeLeftMove, SkillType.SkillNormal) ? (shootSet = Cmd.ShootSet.SHOOT_GOALUNDER) : (shootSet = Cmd.ShootSet.SHOOT_HOOK)) : (shootSet = Cmd.ShootSet.SHOOT_GOALUNDER);
                    }
                    else if (this.mCharPosState == DirEnum.REGION_DRIVEIN)
                    {
                        Vector3 inputDir = this.GetMoveKeyInputDir(keyValue, ref fKeyRotate);
                        // In a pivot without the DriveInPivot skill, dunks and layups are not
                        // offered. Back input with DriveInTurn180 turns around, and every other
                        // case is a jump shot.
                        if (this.mCurState == Cmd.CHARACTER_STATE.STATE_PIVOT && !this.isSkillFitOut(Skill_Out.DriveInPivot, SkillType.SkillRandom))
                        {
                            shootSet = this.GetPostDirection(inputDir, this.mVecPos, this.mRimPos) != DirEnum.DIR_POST_BACK ? (shootSet = Cmd.ShootSet.SHOOT_JUMPSHOOT) : (shootSet = (!this.isSkillFitOut(Skill_Out.DriveInTurn180, SkillType.SkillNormal) ? Cmd.ShootSet.SHOOT_JUMPSHOOT : Cmd.ShootSet.SHOOT_TURN_AROUND));
                        }
                        else if (this.GetPostDirection(inputDir, this.mVecPos, this.mRimPos) == DirEnum.DIR_POST_FRONT)
                        {
                            float layUpLength = this.LENGTH_POST_LAYUP(this.StatJump, bAfterDriveInFlag);
                            float heightPlusJump = this.mHeight + this.StatJump;
                            float distance_Of_Vector = this.GAGetDistance(this.mRimPos, this.mVecPos);
                            Character closedObstructor = this.GetClosedObstructor(this, 2f);
                            if (closedObstructor != null)
                            {
                                // In the drive-in region an obstructor matters only inside layup
                                // reach. Outside reach the result is a close-up even when blocked.
                                if (layUpLength > distance_Of_Vector)
                                {
                                    Vector3 obstructorPos = closedObstructor.mVecPos;
                                    if (this.IsLocateInRegion(this.mVecPos, this.mRimPos, obstructorPos, this.GetObstructDis(closedObstructor)) || this.CheckIsInOverLap(0.6f))
                                    {
                                        shootSet = Cmd.ShootSet.SHOOT_OBSTRUCT;
                                        this.guideType = 141;
                                    }
                                    else
                                    {
                                        float dunkProb = 0f;
                                        this.DUNK_PROB(this.mHeight, this.StatJump, out dunkProb);
                                        if (heightPlusJump >= 200f && this.DecideProb(dunkProb, 0.0f))
                                            shootSet = Cmd.ShootSet.SHOOT_DRIVEIN_DUNK;
                                        else if (this.isCoachSkill(RalveRix.CoachSkill.Skill_Dunk_Release, dunkProb))
                                            shootSet = Cmd.ShootSet.SHOOT_DRIVEIN_DUNK;
                                        else
                                        {
                                            // Drive-in layups from a failed dunk roll are tagged
                                            // Dirvein for the CheckDunkOrLayup retry.
                                            dunk_Type = DunkDisType.Dirvein;
                                            shootSet = Cmd.ShootSet.SHOOT_DRIVEIN_LAYUP;
                                        }
                                    }
                                }
                                else
                                    shootSet = Cmd.ShootSet.SHOOT_CLOSEUP;
                            }
                            else if (layUpLength > distance_Of_Vector)
                            {
                                float p_DunkProb = 0f;
                                this.DUNK_PROB_NO_CHAR(this.mHeight, this.StatJump, out p_DunkProb);
                                if (heightPlusJump >= 200f && this.DecideProb(p_DunkProb, 0.0f))
                                    shootSet = Cmd.ShootSet.SHOOT_DRIVEIN_DUNK;
                                else if (this.isCoachSkill(RalveRix.CoachSkill.Skill_Dunk_Release, p_DunkProb))
                                    shootSet = Cmd.ShootSet.SHOOT_DRIVEIN_DUNK;
                                else
                                {
                                    dunk_Type = DunkDisType.Dirvein;
                                    shootSet = Cmd.ShootSet.SHOOT_DRIVEIN_LAYUP;
                                }
                            }
                            else
                                shootSet = Cmd.ShootSet.SHOOT_CLOSEUP;
                        }
                        else
                            shootSet = this.GetPostDirection(inputDir, this.mVecPos, this.mRimPos) == DirEnum.DIR_POST_BACK ? (!this.isSkillFitOut(Skill_Out.DriveInTurn180, SkillType.SkillNormal) ? (shootSet = Cmd.ShootSet.SHOOT_JUMPSHOOT) : (shootSet = Cmd.ShootSet.SHOOT_TURN_AROUND)) : (shootSet = Cmd.ShootSet.SHOOT_JUMPSHOOT);
                    }
                    else if (this.mCharPosState == DirEnum.REGION_3POINT)
                    {
                        Vector3 inputDir = this.GetMoveKeyInputDir(keyValue, ref fKeyRotate);
                        // Back input with MoveMiddleTurn180 turns around, whatever the distance.
                        // Otherwise the distance decides.
                        if (this.GetPostDirection(inputDir, this.mVecPos, this.mRimPos) == DirEnum.DIR_POST_BACK)
                        {
                            shootSet = this.isSkillFitOut(Skill_Out.MoveMiddleTurn180, SkillType.SkillNormal) ? (shootSet = Cmd.ShootSet.SHOOT_TURN_AROUND) : (shootSet = Cmd.ShootSet.SHOOT_JUMPSHOOT);
                        }
                        else
                        {
                            float distance_Of_Vector = this.GAGetDistance(this.mRimPos, this.mVecPos);
                            // A fresh GAGetDistance is compared with 11.8. For example, 11.8 gives
                            // a jump shot and 12.0 gives SHOOT_HALF. The key-only branch below
                            // uses the cached mRimDistance instead.
                            shootSet = (distance_Of_Vector <= 11.8f) ? (shootSet = Cmd.ShootSet.SHOOT_JUMPSHOOT) : (shootSet = Cmd.ShootSet.SHOOT_HALF);
                        }
                    }
                }
                else if (this.IsKeyDown(19))
                {
                    // Fix Uncommon: Stand Both Skill Up Down for Fake Shoot
                    if (!bCanFakeShootOnce && mCurState == Cmd.CHARACTER_STATE.STATE_STAND
                        && (mCurStateType == Cmd.CharSkillTypeEnum.StandBoth || mCurStateType == Cmd.CharSkillTypeEnum.StandProtect))
                    {
                        bCanFakeShootOnce = true;
                    }

                    InputSys.Instance.OnKeyUp_D_();
                    if (this.mCharPosState == DirEnum.REGION_GOALUNDER)
                    {
                        // With no move key there is no direction, so the goal-under region never
                        // yields dunk, layup, close-up or hook here. It yields only post-under (or
                        // its 50-roll dunk), post-side or goal-under.
                        if (this.IsLocateBehindShootRegion())
                        {
                            bool hasPostAndGoalDunk = this.isSkillFitOut(Skill_Out.PostAndGoalDunk, SkillType.SkillRandom);
                            shootSet = !hasPostAndGoalDunk || !this.DecideProb(50f, 0.0f) ? Cmd.ShootSet.SHOOT_POSTUNDER : Cmd.ShootSet.SHOOT_POSUNDER_DUNK;
                        }
                        else
                            shootSet = !this.IsLocateMovingShootRegion() ? Cmd.ShootSet.SHOOT_GOALUNDER : Cmd.ShootSet.SHOOT_POSTSIDE;
                    }
                    else if (this.mCharPosState == DirEnum.REGION_DRIVEIN)
                        shootSet = Cmd.ShootSet.SHOOT_JUMPSHOOT;
                    else if (this.mCharPosState == DirEnum.REGION_3POINT)
                        shootSet = this.mRimDistance <= 11.8f ? Cmd.ShootSet.SHOOT_JUMPSHOOT : Cmd.ShootSet.SHOOT_HALF;
                }
                // Closes the sample opened before the choice. It runs before any state change or
                // dispatch.
                ProfilerSample.EndSample();
                // The overrides run in a fixed order, and later ones win. For example,
                // DRIVEIN_DUNK with DrivePushDunk becomes DRIVEIN_LAYUP, and a successful dunk
                // SetTestSkill turns it back into DRIVEIN_DUNK.
                if (shootSet != Cmd.ShootSet.SHOOT_NONE)
                {
                    this.mShootSet = shootSet;
                    // A close-up is kept only if NewBieFriendly allows it. Otherwise it becomes a
                    // jump shot.
                    if (mShootSet == Cmd.ShootSet.SHOOT_CLOSEUP && !NewBieFriendly.CheckIfCanCloseUpShoot())
                        mShootSet = Cmd.ShootSet.SHOOT_JUMPSHOOT;
                    // The DrivePushDunk skill downgrades both dunk kinds to the matching layup.
                    if (isSkillFitOut(Skill_Out.DrivePushDunk, SkillType.SkillNormal))
                    {
                        if (mShootSet == Cmd.ShootSet.SHOOT_POST_DUNK)
                            mShootSet = Cmd.ShootSet.SHOOT_POST_LAYUP;
                        else if (mShootSet == Cmd.ShootSet.SHOOT_DRIVEIN_DUNK)
                            mShootSet = Cmd.ShootSet.SHOOT_DRIVEIN_LAYUP;
                    }
                    // In a pivot, drive-in layups and dunks survive only with the DriveInPivot
                    // skill, and close-ups always become jump shots.
                    if (mCurState == Cmd.CHARACTER_STATE.STATE_PIVOT)
                    {
                        if (mShootSet == Cmd.ShootSet.SHOOT_DRIVEIN_LAYUP || mShootSet == Cmd.ShootSet.SHOOT_DRIVEIN_DUNK)
                        {
                            if (!isSkillFitOut(Skill_Out.DriveInPivot, SkillType.SkillRandom))
                                mShootSet = Cmd.ShootSet.SHOOT_JUMPSHOOT;
                        }
                        else if (mShootSet == Cmd.ShootSet.SHOOT_CLOSEUP)
                            mShootSet = Cmd.ShootSet.SHOOT_JUMPSHOOT;
                    }
                    if (bAfterDriveInFlag)
                    {
                        if (mShootSet == Cmd.ShootSet.SHOOT_DRIVEIN_DUNK)
                        {
                            mShootSet = Cmd.ShootSet.SHOOT_DRIVEIN_LAYUP;
                        }
                        else if (mShootSet == Cmd.ShootSet.SHOOT_POST_DUNK)
                        {
                            mShootSet = Cmd.ShootSet.SHOOT_POST_LAYUP;
                        }
                    }
                    Cmd.CharSkillTypeEnum p_Skill = Cmd.CharSkillTypeEnum.None;
                    // This runs after every downgrade. When SetTestSkill succeeds for STATE_DUNK,
                    // both layup kinds become dunks.
                    if (SetTestSkill(Cmd.CHARACTER_STATE.STATE_DUNK, ref p_Skill))
                    {
                        if (mShootSet == Cmd.ShootSet.SHOOT_DRIVEIN_LAYUP)
                            mShootSet = Cmd.ShootSet.SHOOT_DRIVEIN_DUNK;
                        else if (mShootSet == Cmd.ShootSet.SHOOT_POST_LAYUP)
                            mShootSet = Cmd.ShootSet.SHOOT_POST_DUNK;
                    }
                    switch (mShootSet)
                    {
                        case Cmd.ShootSet.SHOOT_TURN_AROUND:
                        case Cmd.ShootSet.SHOOT_JUMPSHOOT:
                            // The turn direction is measured from the current aim to the yaw
                            // toward the rim.
                            Cmd.RotateEnum jumpShotRotate = this.GetRotateDirection(this.mfRotateAim, this.GetYawTracePos(this.mRimPos));
                            // The shot starts at once when no pivot is needed, the turn is
                            // leftward, or after a drive-in. Otherwise STATE_SHOOT with skill None
                            // is stored as the pending shot, and a StandBothTurn180 pivot toward
                            // the rim starts.
                            if (!isNeedPivotShoot() || jumpShotRotate == Cmd.RotateEnum.RotateLeft || isAfterDirveIn)
                            {
                                CallJumpShoot();
                            }
                            else
                            {
                                this.m_eShootStateType = Cmd.CharSkillTypeEnum.None;
                                this.m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
                                this.StateFlow_PivotStart(Cmd.CharSkillTypeEnum.StandBothTurn180, this.GetYawTracePos(this.mRimPos));
                            }
                            break;
                        case Cmd.ShootSet.SHOOT_CLOSEUP:
                            CallCloseUpShoot();
                            break;
                        case Cmd.ShootSet.SHOOT_HALF:
                            CallHalfCourtShoot();
                            break;
                        case Cmd.ShootSet.SHOOT_GOALUNDER:
                            CallGoalUnderShoot();
                            break;
                        case Cmd.ShootSet.SHOOT_OBSTRUCT:
                            this.CallObstructShoot();
                            break;
                        case Cmd.ShootSet.SHOOT_FADEAWAY:
                            this.CallFadewayShoot(this.GetFadewayShootType());
                            break;
                        case Cmd.ShootSet.SHOOT_HOOK:
                            // The hook faces sideways to the rim: up × toRim is the horizontal
                            // perpendicular. For example, a rim along +z gives
                            // Cross((0,1,0),(0,0,1)) = (1,0,0), so the player faces +x.
                            Vector3 vecToRim = GetVector3(this.mVecPos, mRimPos);
                            vecToRim.Normalize();
                            Vector3 vecSide = Vector3.Cross(Vector3.up, vecToRim);
                            float yaw = Common.GetYaw(vecSide);
                            Cmd.RotateEnum hookRotate = GetRotateDirection(mfRotateAim, yaw);
                            // A leftward turn hooks immediately. Otherwise ShootHook is stored as
                            // pending, and the pivot turns to the side yaw, not to the rim.
                            if (hookRotate == Cmd.RotateEnum.RotateLeft)
                            {
                                CallHookShoot();
                            }
                            else
                            {
                                m_eShootStateType = Cmd.CharSkillTypeEnum.ShootHook;
                                m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
                                StateFlow_PivotStart(Cmd.CharSkillTypeEnum.StandBothTurn180, yaw);
                            }
                            break;
                        case Cmd.ShootSet.SHOOT_POSTUNDER:
                            {
                                // Post-under uses the same pattern: a leftward turn shoots now;
                                // otherwise ShootNegativeNearLeft is stored as pending and the
                                // player pivots toward the rim.
                                RotateEnum eRotate = GetRotateDirection(mfRotateAim, GetYawTracePos(this.mRimPos));
                                if (eRotate == RotateEnum.RotateLeft)
                                {
                                    CallNegativeNearShoot();
                                }
                                else
                                {
                                    m_eShootStateType = CharSkillTypeEnum.ShootNegativeNearLeft;
                                    m_eShootState = CHARACTER_STATE.STATE_SHOOT;
                                    StateFlow_PivotStart(CharSkillTypeEnum.StandBothTurn180, GetYawTracePos(mRimPos));
                                }
                            }
                            break;
                        case Cmd.ShootSet.SHOOT_POSTSIDE:
                            {
                                // Post-side is the same, with ShootNegativeMiddleLeft as the
                                // pending skill.
                                RotateEnum eRotate = GetRotateDirection(mfRotateAim, GetYawTracePos(this.mRimPos));
                                if (eRotate == RotateEnum.RotateLeft)
                                {
                                    CallNegativeMiddleShoot();
                                }
                                else
                                {
                                    m_eShootStateType = CharSkillTypeEnum.ShootNegativeMiddleLeft;
                                    m_eShootState = CHARACTER_STATE.STATE_SHOOT;
                                    StateFlow_PivotStart(CharSkillTypeEnum.StandBothTurn180, GetYawTracePos(mRimPos));
                                }
                            }
                            break;

                        case Cmd.ShootSet.SHOOT_POST_DUNK:
                        case Cmd.ShootSet.SHOOT_DRIVEIN_DUNK:
                        case Cmd.ShootSet.SHOOT_POSUNDER_DUNK:
                            // All three dunk sets pass the raw isAfterDirveIn, not
                            // bAfterDriveInFlag, to GetDunkSkill.
                            StateFlow_DunkStart(GetDunkSkill(isAfterDirveIn));
                            break;

                        case Cmd.ShootSet.SHOOT_POST_LAYUP:
                        case Cmd.ShootSet.SHOOT_DRIVEIN_LAYUP:
                            // dunk_Type is set only when a layup came from a missed dunk roll in
                            // the move-key branch. That layup gets a CheckDunkOrLayup retry, and
                            // mShootSet is promoted to match if the retry succeeds.
                            CharSkillTypeEnum eLayupSkill = GetLayUpSkill(bAfterDriveInFlag);
                            if (dunk_Type != DunkDisType.None)
                            {
                                if (CheckDunkOrLayup(eLayupSkill,dunk_Type))
                                {
                                    if (mShootSet == Cmd.ShootSet.SHOOT_POST_LAYUP)
                                        mShootSet = Cmd.ShootSet.SHOOT_POST_DUNK;
                                    else if (mShootSet == Cmd.ShootSet.SHOOT_DRIVEIN_LAYUP)
                                        mShootSet = Cmd.ShootSet.SHOOT_DRIVEIN_DUNK;
                                    // GetDunkSkill's second argument is true only on this retry
                                    // path.
                                    StateFlow_DunkStart(GetDunkSkill(isAfterDirveIn, true));
                                }
                                else
                                    StateFlow_LayUpStart(eLayupSkill);
                            }
                            else
                                StateFlow_LayUpStart(eLayupSkill);
                            break;
                    }
                }

                return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// Gives a second dunk chance only for the three normal layup skills.
    /// NewBieFriendly.CheckDunkProb supplies a probability for the DunkDisType, and DecideProb
    /// rolls it. Any other skill, or a failed check, returns false.
    /// </summary>
    bool CheckDunkOrLayup(CharSkillTypeEnum eLayupSkill,DunkDisType type)
    {
        if (eLayupSkill == Cmd.CharSkillTypeEnum.LayUpNormal ||
            eLayupSkill == Cmd.CharSkillTypeEnum.LayUpNormalMiddleCF ||
            eLayupSkill == Cmd.CharSkillTypeEnum.LayUpNormalMiddleG
            )
        {
            float prob = 0.0f;
            if (NewBieFriendly.CheckDunkProb(this, type, ref prob))
                return DecideProb(prob, 0.0f);
        }
        return false;
    }
    /// <summary>
    /// Classifies a move-key follow-up made during a ShootNormalFake into a DS shot set by region.
    /// For example, in the drive-in region a rim distance of 3.0 gives SHOOT_DS_LAYUP and 4.0 gives
    /// SHOOT_DS_JUMPSHOT. The 3-point region splits at 11.8 like Event_Shoot.
    /// </summary>
    private void Event_DreamShake()
    {
        if (this.mCurState == Cmd.CHARACTER_STATE.STATE_SHOOT && this.mCurStateType == Cmd.CharSkillTypeEnum.ShootNormalFake)
        {
            int keyValue = 0;
            float fKeyRotate = 0.0f;
            Cmd.ShootSet shootSet = Cmd.ShootSet.SHOOT_NONE;
            if (this.IsMoveKeyDown(ref keyValue))
            {
                if (this.mCharPosState == DirEnum.REGION_GOALUNDER)
                {
                    if (this.IsLocateBehindShootRegion())
                        shootSet = Cmd.ShootSet.SHOOT_POSTUNDER;
                    else if (this.IsLocateMovingShootRegion())
                        shootSet = Cmd.ShootSet.SHOOT_POSTSIDE;
                    else
                        shootSet = Cmd.ShootSet.SHOOT_DS_LAYUP;
                }
                else if (this.mCharPosState == DirEnum.REGION_DRIVEIN)
                {
                    if (this.mRimDistance < 3.5f)
                        shootSet = Cmd.ShootSet.SHOOT_DS_LAYUP;
                    else
                        shootSet = Cmd.ShootSet.SHOOT_DS_JUMPSHOT;
                }
                else if (this.mCharPosState == DirEnum.REGION_3POINT)
                    shootSet = this.mRimDistance <= 11.8f ? Cmd.ShootSet.SHOOT_DS_3POINT : Cmd.ShootSet.SHOOT_HALF;
                if (shootSet != Cmd.ShootSet.SHOOT_NONE)
                {
                    // Post-side, post-under and half-court stop here, before the input direction
                    // is read.
                    if (shootSet == Cmd.ShootSet.SHOOT_POSTSIDE || shootSet == Cmd.ShootSet.SHOOT_POSTUNDER || shootSet == Cmd.ShootSet.SHOOT_HALF)
                        return;
                    Vector3 inputDir = this.GetMoveKeyInputDir(keyValue, ref fKeyRotate);
                }
            }
        }
    }

    private void CallFadewayShoot(CharSkillTypeEnum skillType)
    {
        this.m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
        this.StateFlow_ShootStart(skillType);
    }

    private void CallHookShoot()
    {
        this.m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
        this.StateFlow_ShootStart(Cmd.CharSkillTypeEnum.ShootHook);
    }

    /// <summary>
    /// The region alone picks the variant: the 3-point region uses the 3-point skill table, and
    /// every other region uses the 2-point one.
    /// </summary>
    private void CallJumpShoot()
    {
        if (this.mCharPosState == DirEnum.REGION_3POINT)
            this.CallJump3PointShoot();
        else
            this.CallJump2PointShoot();
    }

    /// <summary>
    /// The skill depends on role: PRO_C, forward and guard each get a repeatable fancy skill by
    /// index from UISkill_Fancy_1, and any other role gets ShootNormal3Point. SetTestSkill may then
    /// replace it, and the result is converted to its fake start.
    /// </summary>
    private void CallJump3PointShoot()
    {
        this.m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
        Cmd.CharSkillTypeEnum eSkill = Cmd.CharSkillTypeEnum.None;
        if (this.mProfession == Cmd.UserProfession.PRO_C)
            eSkill = this.UISkill_Fancy_1.GetGameSkill(8, SkillType.SkillRepeat, true);
        else if (this.mIsForward)
            eSkill = this.UISkill_Fancy_1.GetGameSkill(9, SkillType.SkillRepeat, true);
        else if (this.mIsGuard)
            eSkill = this.UISkill_Fancy_1.GetGameSkill(10, SkillType.SkillRepeat, true);
        else
            eSkill = Cmd.CharSkillTypeEnum.ShootNormal3Point;
        // eSkill is passed by ref and the return value is ignored. If no test skill applies, the
        // role skill stands.
        SetTestSkill(Cmd.CHARACTER_STATE.STATE_SHOOT, ref eSkill);
        this.StateFlow_ShootStart(ConvertJumpShootSkill(eSkill));
    }

    private void CallJump2PointShoot()
    {
        this.m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
        Cmd.CharSkillTypeEnum eSkill = Cmd.CharSkillTypeEnum.None;
        // Only a PRO_C under the goal gets the fancy skill with index 2. Every other case is
        // ShootNormal.
        if (this.mCharPosState == DirEnum.REGION_GOALUNDER)
        {
            if (this.mProfession == Cmd.UserProfession.PRO_C)
                eSkill = this.UISkill_Fancy_1.GetGameSkill(2, SkillType.SkillRepeat, true);
            else
                eSkill = Cmd.CharSkillTypeEnum.ShootNormal;
        }
        else
            eSkill = Cmd.CharSkillTypeEnum.ShootNormal;
        this.StateFlow_ShootStart(ConvertJumpShootSkill(eSkill));
    }
    /// <summary>
    /// Every jump shot starts as a fake. Each of the four listed skills maps to its own Fake form,
    /// and anything else, such as a fancy skill from GetGameSkill, becomes ShootNormalFake.
    /// StateFlow_ShootFakeEnd then resolves that to ShootNormal.
    /// </summary>
    private Cmd.CharSkillTypeEnum ConvertJumpShootSkill(Cmd.CharSkillTypeEnum eSkill)
    {
        switch(eSkill)
        {
            case Cmd.CharSkillTypeEnum.ShootKobeBack3Point:
                return Cmd.CharSkillTypeEnum.ShootKobeBack3PointFake;
            case Cmd.CharSkillTypeEnum.ShootNormal:
                return Cmd.CharSkillTypeEnum.ShootNormalFake;
            case Cmd.CharSkillTypeEnum.ShootNear:
                return Cmd.CharSkillTypeEnum.ShootNearFake;
            case Cmd.CharSkillTypeEnum.ShootNormal3Point:
                return Cmd.CharSkillTypeEnum.ShootNormal3PointFake;
            default:
                return Cmd.CharSkillTypeEnum.ShootNormalFake;
        }
    }

    private void CallCloseUpShoot()
    {
        m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
        StateFlow_ShootStart(CharSkillTypeEnum.ShootCloseUp);
    }

    private void CallObstructShoot()
    {
        m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
        StateFlow_ShootStart(CharSkillTypeEnum.ShootObstruct);
    }

    private void CallGoalUnderShoot()
    {
        m_eShootState = CHARACTER_STATE.STATE_SHOOT;
        // The goal-under shot starts as ShootNearFake, which StateFlow_ShootFakeEnd can upgrade to
        // ShootNear.
        StateFlow_ShootStart(CharSkillTypeEnum.ShootNearFake);
    }

    private void CallHalfCourtShoot()
    {
        this.m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
        // The half-court shot starts ShootSuperFar directly, with no fake stage.
        this.StateFlow_ShootStart(Cmd.CharSkillTypeEnum.ShootSuperFar);
    }

    private void CallNegativeNearShoot()
    {
        this.m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
        // GetBehindShootType decides the exact skill for the post-under shot.
        this.StateFlow_ShootStart(this.GetBehindShootType());
    }

    private void CallNegativeMiddleShoot()
    {
        this.m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
        // GetMovingJumpShootType decides the exact skill for the post-side shot.
        this.StateFlow_ShootStart(this.GetMovingJumpShootType());
    }

    /// <summary>
    /// 是否需要轉身投籃
    /// </summary>
    private bool isNeedPivotShoot()
    {
        // If NewBieFriendly does not require pivot shots, pivoting is always skipped.
        if(!NewBieFriendly.CheckIfNeedPivotShoot())
            return false;
        // Aim values at or below 60, or at or above 300, need no pivot. For example, 45 and 300
        // return false, while 180 returns true.
        if (mfRotateAim >= 300 || mfRotateAim <= 60)
            return false;
        return true;
    }

    public void StateFlow_ShootStart(Cmd.CharSkillTypeEnum eSkillType)
    {
        // RecvState runs first. Then mShootEnum and m_eShootStateType both take the skill and
        // mShootTime restarts. The send and play calls come last, so both see the new skill.
        RecvState(Cmd.CHARACTER_STATE.STATE_SHOOT);
        this.mShootEnum = eSkillType;
        m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
        m_eShootStateType = eSkillType;
        mShootTime = 0f;

        SendState_ShootAnim();
        playShootAnim();
    }

    public void StateFlow_ShootFakeEnd()
    {
        // Only the local character holding the ball can resolve a fake here.
        if (!isMe || !hasBall)
            return;
        // With key 11 down, the key is released and a fake upgrades to its real skill.
        // SHOOT_FAKE_END carries 2 for the normal and near kinds and 3 for the two 3-point kinds.
        if (IsKeyDown(11))
        {
            InputSys.Instance.OnKeyUp_D();
            if (m_eShootStateType == Cmd.CharSkillTypeEnum.ShootNormalFake)
            {
                StateFlow_ShootStart(Cmd.CharSkillTypeEnum.ShootNormal);
                CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.SHOOT_FAKE_END, 2));
                return;
            }
            else if (m_eShootStateType == Cmd.CharSkillTypeEnum.ShootNearFake)
            {
                StateFlow_ShootStart(Cmd.CharSkillTypeEnum.ShootNear);
                CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.SHOOT_FAKE_END, 2));
                return;
            }
            else if (m_eShootStateType == Cmd.CharSkillTypeEnum.ShootKobeBack3PointFake)
            {
                StateFlow_ShootStart(Cmd.CharSkillTypeEnum.ShootKobeBack3Point);
                CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.SHOOT_FAKE_END, 3));
                return;
            }
            else if (m_eShootStateType == Cmd.CharSkillTypeEnum.ShootNormal3PointFake)
            {
                StateFlow_ShootStart(Cmd.CharSkillTypeEnum.ShootNormal3Point);
                CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.SHOOT_FAKE_END, 3));
                return;
            }
        }
        // A fake type not listed above falls through to here. If there is no alley-oop request and
        // no alley-oop fake state, nothing changes and onShootAnimEnd handles the end.
        if (ShouldAllyoopShoot)
        {
            if (mCurStateType == Cmd.CharSkillTypeEnum.AlleyoopFake)
            {
                // From AlleyoopFake, a guard finishes with a layup and every other role with a
                // dunk. mShootSet is set to match before the state flow starts.
                if (mIsGuard)
                {
                    mShootSet = Cmd.ShootSet.SHOOT_ALLYOOP_LAYUP;
                    this.StateFlow_LayUpStart(Cmd.CharSkillTypeEnum.AlleyoopLayup);
                }
                else
                {
                    mShootSet = Cmd.ShootSet.SHOOT_ALLYOOP_DUNK;
                    this.StateFlow_DunkStart(Cmd.CharSkillTypeEnum.AlleyoopDunk);
                }
                return;
            }
            else if (mCurStateType == Cmd.CharSkillTypeEnum.AlleyoopFake3Point)
            {
                mShootSet = Cmd.ShootSet.SHOOT_ALLYOOP_3POINT;
                this.StateFlow_ShootStart(Cmd.CharSkillTypeEnum.AlleyoopShoot);
                CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.SHOOT_FAKE_END, 3));
                return;
            }
        }
    }

    public void StateFlow_ShootLoop()
    {
        playShootAnim();
        // m_fShootElapsedTime accumulates each loop. It is reset only by ClearShootParam and by
        // the non-fake path of onShootAnimEnd.
        m_fShootElapsedTime += Time.deltaTime;
    }

    private void onShootAnimEnd()
    {
        // A shot still in a fake skill at animation end is cancelled. A local player with the
        // fake-once flag goes straight to stand, otherwise pivots StandBoth at the current
        // mfRotate. A remote player always stands. This path returns before the elapsed time is
        // reset.
        if (m_eShootState == CHARACTER_STATE.STATE_SHOOT && StateShootFake(mShootEnum))
        {
            if (isMe)
            {
                // Fix Uncommon: Stand Both Skill Up Down for Fake Shoot
                if (bCanFakeShootOnce)
                {
                    revToStandState(Cmd.CharSkillTypeEnum.StandBoth);
                }
                else
                {
                    StateFlow_PivotStart(CharSkillTypeEnum.StandBoth, mfRotate);
                }
            }
            else
            {
                revToStandState(CharSkillTypeEnum.StandBoth);
            }
            return;
        }
        // A real shot ends in a celebration when m_bIsGoalIn is set, otherwise in
        // animFinishKeepAct.
        if (this.m_bIsGoalIn)
        {
            this.StateFlow_CelebrateStart(Cmd.CharSkillTypeEnum.ShowVictoryCelebrate);
        }
        else
        {
            this.animFinishKeepAct();
        }
        m_fShootElapsedTime = 0f;
    }

    private bool isShootNeedRotateToBasketry(Cmd.CharSkillTypeEnum eSkill)
    {
        // The hook and the four fake-around skills are exempt from facing the rim. Every other
        // skill returns true.
        return !(eSkill == CharSkillTypeEnum.ShootHook
            || eSkill == CharSkillTypeEnum.ShootFakeAroundFarLeft
            || eSkill == CharSkillTypeEnum.ShootFakeAroundFarRight
            || eSkill == CharSkillTypeEnum.ShootFakeAroundNearLeft
            || eSkill == CharSkillTypeEnum.ShootFakeAroundNearRight);
    }

    /// <summary>
    /// Most skills face the rim. The hook faces the side direction built the same way as in
    /// Event_Shoot, and the four fake-around skills get no rotation here.
    /// </summary>
    private void ExecShootRotate()
    {
        if (isShootNeedRotateToBasketry(mShootEnum))
        {
            RotateToBasketry();
        }
        else if (mShootEnum == CharSkillTypeEnum.ShootHook)
        {
            //勾手 球員轉向
            Vector3 vecToRim = GetVector3(mVecPos, mRimPos);
            Vector3 vecSide = Vector3.Cross(Vector3.up, vecToRim);
            SetMotionRotate(Common.GetYaw(vecSide));
        }
    }
}
