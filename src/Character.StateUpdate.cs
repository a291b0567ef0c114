/*
 * Runs one player's per-frame state machine and links it to skill animations, cooldown timers and
 * collision rules. Server state changes enter through RecvState, which records the previous state
 * and runs the cleanup for the state being left. updateState reads local key input, runs the loop
 * for the current state, advances the motion handler and the ability cooldown timers, then
 * refreshes the ground markers and the UI. Every skill-animation helper maps a skill animation ID
 * to a table row, using an offset ID for female characters, before calling the avatar.
 * playSkillAnimation registers animFinish as the completion callback, and animFinish sends each
 * state to its end handler or returns the player to move or stand.
 */
using UnityEngine; 
using System.Collections.Generic;
using System;
using Cmd;

public partial class Character
{
	/// <summary>
	/// Returns true only for the fourteen listed movement skill types (catch-pass sidesteps,
	/// request-ball move, face-up, box-out and back-down moves). Any other value, including None,
	/// falls through to false.
	/// </summary>
	public bool isSkillTypeCanMove(CharSkillTypeEnum skillType)
	{
		switch (skillType)
		{
		case CharSkillTypeEnum.CatchPassMoveLeft:
		case CharSkillTypeEnum.CatchPassMoveRight:
		case CharSkillTypeEnum.RequestBallMove:
		case CharSkillTypeEnum.FaceUpMoveBackward:
		case CharSkillTypeEnum.FaceUpMoveLeftward:
		case CharSkillTypeEnum.FaceUpMoveRightward:
		case CharSkillTypeEnum.FaceUpMoveForward:
		case CharSkillTypeEnum.BoxOutMoveBackward:
		case CharSkillTypeEnum.BoxOutMoveLeftward:
		case CharSkillTypeEnum.BoxOutMoveRightward:
		case CharSkillTypeEnum.BoxOutMoveForward:
		case CharSkillTypeEnum.BackDownMove:
		case CharSkillTypeEnum.BackDownMoveWithBody:
		case CharSkillTypeEnum.BackDownStopLose:
			return true;
		}

		return false;
	}

    /// <summary>
    /// fProbability is a percentage compared against a roll from 0 to 100. The roll is drawn before
    /// any check, so a random number is used up even when the result is already false. A
    /// probability of zero or less always returns false, so minProb cannot rescue it; minProb only
    /// raises a small positive value. Example: fProbability 5 with minProb 20 becomes 20, so a roll
    /// of 12.3 returns true.
    /// </summary>
    public bool DecideProb(float fProbability, float minProb = 0)
    {
        float fRandom = UnityEngine.Random.Range(0.0f, 100.0f);
        if (fProbability <= 0)
        {
            return false;
        }
        if (fProbability < minProb)
            fProbability = minProb;
        return (fRandom < fProbability ? true : false);
    }
  
    /// <summary>
    /// With no argument, the active hand goes back to the right hand.
    /// </summary>
    public void ResetHand(Character.HandIndex hand = HandIndex.HAND_RIGHT)
    {
        m_eHandIndex = hand;    
    }
    /// <summary>
    /// Returns 0 when the id is not found, which looks the same as a character standing at this
    /// exact position.
    /// </summary>
    public float getDisToGetCharacter(ulong id)
    {
        Character c=CharManager.Instance.getCharacter(id);
        if (c == null)
        {
            return 0;
        }
        return Vector3.Distance(c.mVecPos, mVecPos);
    }
    

    /// <summary>
    /// Sets this character to attack, every teammate to offence and every opponent to defence;
    /// matching on mID skips this character in the loop. The ball event is pushed only after every
    /// role has been set.
    /// </summary>
    void SetFSMPlayType()
    {
        SetFSMPlay(FSM_PLAY.FSM_PLAY_ATTACK);

        List<Character> lstCharacters = CharManager.Instance.getListCharacters();
        for (int i = 0; i < lstCharacters.Count; i++)
        {
            Character curCh = lstCharacters[i];
            if (curCh.mID == mID)
                continue;

            if (curCh.mTeamID == mTeamID)
                curCh.SetFSMPlay(FSM_PLAY.FSM_PLAY_OFFENCE);
            else
                curCh.SetFSMPlay(FSM_PLAY.FSM_PLAY_DEFENCE);
        }

        BasketBall.Instance.PushBallEvent(BALL_STATE.STATE_USEBALL);
    }

    public void SetFSMPlay(FSM_PLAY ePlay)
    {
        m_eFSMPlay = ePlay;
    }
    
    /// <summary>
    /// Applies the server's corrective position and rotation directly, with the rotation cast to
    /// float for SetMotionRotate.
    /// </summary>
    public void recvCorrectPosCmd(Cmd.CorrectPosInfoCmd cmd)
    {        
        SetMotionServerPos(cmd.pos, true);
        SetMotionRotate((float)cmd.rotate, true);
    }

    /// <summary>
    /// A repeated state is ignored, so the cleanup for the state being left runs only on a real
    /// transition. The old state must be saved before the overwrite so that TriggerStateChange
    /// receives both values.
    /// </summary>
    void RecvState(Cmd.CHARACTER_STATE eCurState)
    {
        if (eCurState == mCurState)
            return;
        m_ePreState = m_eCurState;
        m_eCurState = eCurState;
        TriggerStateChange(m_ePreState, m_eCurState);
    }
	/// <summary>
	/// The parameters have the same names as the state fields and hide them inside this method; the
	/// call only forwards both values to the cleanup switch.
	/// </summary>
	private void TriggerStateChange(Cmd.CHARACTER_STATE m_ePreState, Cmd.CHARACTER_STATE m_eCurState)
	{
		OnStateChangeClearStateParam(m_ePreState, m_eCurState);
	}
	/// <summary>
	/// The switch runs on the state being left. curState is read only in the fake-around case, and
	/// states with no case here need no cleanup.
	/// </summary>
	void OnStateChangeClearStateParam(CHARACTER_STATE preState, CHARACTER_STATE curState)
	{
		switch (preState)
		{
			case CHARACTER_STATE.STATE_PASSIN:
				ClearPassInParam();
				break;
			
			case CHARACTER_STATE.STATE_TIPIN:
				// The shared CharManager flag is cleared only when this character was the one
				// whose tip-in succeeded, so a character leaving tip-in without success leaves the
				// flag alone.
				if (mTipinSuccess)
				{
					CharManager.Instance.mIsSomeOneTipinSuccess = false;
					mTipinSuccess = false;
				}
				break;

			case CHARACTER_STATE.STATE_TIPOUT:
				// Same guard as tip-in: only the character that set the shared tip-out flag clears
				// it.
				if (mTipOutSuccess)
				{
					CharManager.Instance.mIsSomeOneTipoutSuccess = false;
					mTipOutSuccess = false;
				}
				break;
			
			case CHARACTER_STATE.STATE_BLOCK:
				ClearBlockParam();
				break;

			case CHARACTER_STATE.STATE_FAKEAROUND:
				// Applies only to characters other than the local player. When one of the two
				// right-turn drive-in variants ends in stand or pivot, the rotation snaps to the
				// yaw of fakeAroundSrcDir.
				if (!isMe)
				{
					if (mFakeAroundEnum == CharSkillTypeEnum.DirveInURTurnNearRight || mFakeAroundEnum == CharSkillTypeEnum.DirveInURTurnFarRight)
					{
						if (curState == CHARACTER_STATE.STATE_STAND || curState == CHARACTER_STATE.STATE_PIVOT)
						{
							SetMotionRotate(Common.GetYaw(fakeAroundSrcDir), true);
						}
					}
				}
				break;

			case CHARACTER_STATE.STATE_CROSSOVER:
				// Setting this false starts the one-second crossover cooldown that updateState
				// counts down.
				m_bDirveDrible = false;
				break;
			
			case CHARACTER_STATE.STATE_DIRVEIN:
				ClearDirveInParam();
				break;

			case CHARACTER_STATE.STATE_PASSOUT:
				ClearPassOutParam();
				break;
			case CHARACTER_STATE.STATE_SHOOT:
				ClearShootParam();
				break;

			case CHARACTER_STATE.STATE_PIVOT:
				clearPivotParam();
				break;
			
			case CHARACTER_STATE.STATE_DUNK:
				ClearDunkParam();
				break;
			
			case CHARACTER_STATE.STATE_LAYUP:
				ClearLayUpParam();
				break;
			
			case CHARACTER_STATE.STATE_BACKDOWN:
				ClearBackDownParam();
				break;
			
			case CHARACTER_STATE.STATE_CUTIN:
				ClearCutInParam();
				// After the cut-in parameters are cleared, the two to-back cut-in variants also
				// call RotateToBackBasketry(true).
				if (mCutInEnum == CharSkillTypeEnum.CutInRightToBack || mCutInEnum == CharSkillTypeEnum.CutInLeftToBack)
				{
					RotateToBackBasketry(true);
				}
				break;
			
			case CHARACTER_STATE.STATE_REQUESTBALL:
				ClearRequestBallParam();
				break;

			case CHARACTER_STATE.STATE_REBOUND:
				ClearReboundParam();
				break;

			case CHARACTER_STATE.STATE_FACEUP:
				ClearFaceUpParam();
				break;

			case CHARACTER_STATE.STATE_SCREEN:
				// For screen, only the avatar's red light colour is reset.
				ClearAvatarRedLightColor();
				break;
		}
	}
    /// <summary>
    /// Per-frame entry point. deltaTime defaults to 0, so a call without it advances no timer that
    /// uses the argument.
    /// </summary>
    public void updateState(float deltaTime = 0f)
    {
        uptFrameTimes++;
        // The counter is set to 0 whenever this check passes, so once it is non-negative the input
        // and state block runs on every call.
        if (uptFrameTimes > 0)
        {
            uptFrameTimes = 0;
            ProfilerSample.BeginSample("isCanGetKey");
            // Key checks run only for the local player while MatchSys accepts input, in the fixed
            // order A, D, S, F, Q, E, then the auto-program check.
            if (isCanGetKey)
            {
                ProfilerSample.BeginSample("Event_KeyDown_A_Check");
                Event_KeyDown_A_Check();
                ProfilerSample.EndSample();

                ProfilerSample.BeginSample("Event_KeyDown_D_Check");
                Event_KeyDown_D_Check();
                ProfilerSample.EndSample();

                ProfilerSample.BeginSample("Event_KeyDown_S_Check");
                Event_KeyDown_S_Check();
                ProfilerSample.EndSample();

                ProfilerSample.BeginSample("Event_KeyDown_F_Check");
                Event_KeyDown_F_Check();
                ProfilerSample.EndSample();

                ProfilerSample.BeginSample("Event_KeyDown_Q_Check");
                Event_KeyDown_Q_Check();
                ProfilerSample.EndSample();

                ProfilerSample.BeginSample("Event_KeyDown_E_Check");
                Event_KeyDown_E_Check();
                ProfilerSample.EndSample();
			
				ProfilerSample.BeginSample("Event_AutoProgram_Check");
				Event_AutoProgram_Check();
				ProfilerSample.EndSample();
            }
            ProfilerSample.EndSample();
            // The profiler label includes the state name. Each BeginSample in this method has a
            // matching EndSample, so an early return between a pair would leave a sample open.
            ProfilerSample.BeginSample("switch(m_eCurState)：" + m_eCurState.ToString());
            // Only the listed states run a loop. Some states also run a collision step after their
            // loop, such as stand, move, block, face-up, box-out, drive-in, cut-in and disturb,
            // while others like pass-in or all-yoop run no collision step here.
            switch (m_eCurState)
            {
                case CHARACTER_STATE.STATE_STAND:
                    StateFlow_StandLoop();
                    Collision_Stand(deltaTime);
                    break;
                case CHARACTER_STATE.STATE_MOVE:
                    ProfilerSample.BeginSample("StateFlow_MoveLoop");
                    StateFlow_MoveLoop();
                    ProfilerSample.EndSample();
                    ProfilerSample.BeginSample("Collision_Move");
                    Collision_Move(deltaTime);
                    ProfilerSample.EndSample();
                    break;
                case CHARACTER_STATE.STATE_CATCH:
                    StateFlow_CatchLoop();
                    break;

                case CHARACTER_STATE.STATE_PASSOUT:
                    StateFlow_PassLoop();
                    
                    break;
                case CHARACTER_STATE.STATE_PASSIN:
                    StateFlow_PassInLoop();
                    break;

                case CHARACTER_STATE.STATE_STEALIN:
                    StateFlow_StealInLoop();
                    
                    break;
                case CHARACTER_STATE.STATE_STEALOUT:
                    StateFlow_StealOutLoop();
                    break;

                case CHARACTER_STATE.STATE_SHOOT:
                    StateFlow_ShootLoop();
                    break;

                case CHARACTER_STATE.STATE_LAYUP:
                    StateFlow_LayUpLoop();
                    break;


                case CHARACTER_STATE.STATE_BLOCK:
                    StateFlow_BlockLoop();
                    Collision_Block(deltaTime);
                    break;

                case CHARACTER_STATE.STATE_DUNK:
                    StateFlow_DunkLoop();
                    break;


                case CHARACTER_STATE.STATE_REBOUND:
                    StateFlow_ReBoundLoop(deltaTime);
                    break;

                case CHARACTER_STATE.STATE_SCREEN:                   
                    
                    StateFlow_ScreenLoop();                    
                    break;

                case CHARACTER_STATE.STATE_FACEUP:
                    StateFlow_FaceUpLoop();
                    Collision_FaceUp(deltaTime);
                    break;

                case CHARACTER_STATE.STATE_BOXOUT:
                    StateFlow_BoxOutLoop();
                    Collision_BoxOut(deltaTime);
                    break;

                case CHARACTER_STATE.STATE_COLLISION:
                    StateFlow_CollisionLoop();
                    break;

                case CHARACTER_STATE.STATE_PIVOT:
                    StateFlow_PivotLoop();
                    break;

                case CHARACTER_STATE.STATE_CROSSOVER:
                    StateFlow_CrossOverLoop();
                    break;

                case CHARACTER_STATE.STATE_DIRVEIN:
                    StateFlow_DirveInLoop();
                    Collision_DirveIn(deltaTime);
                    break;

                case CHARACTER_STATE.STATE_CUTIN:
                    StateFlow_CutInLoop();
                    Collision_CutIn();
                    break;

                case CHARACTER_STATE.STATE_CHECK:
                    StateFlow_CheckLoop();
                    break;

                case CHARACTER_STATE.STATE_BACKDOWN:
                    StateFlow_BackDownLoop();
                    break;

                case CHARACTER_STATE.STATE_DIVECATCH:
                    StateFlow_DiveCatchLoop();
                    break;

                case CHARACTER_STATE.STATE_DISTURB:
                    StateFlow_DisturbLoop();    
                    Collision_Disturb(deltaTime);
                    break;

                case CHARACTER_STATE.STATE_REQUESTBALL:                
                    StateFlow_RequestBallLoop();
                    break;

                case CHARACTER_STATE.STATE_INTERCEPT:
                    StateFlow_InterceptLoop();
                    break;

                case CHARACTER_STATE.STATE_CELEBRATE:
                    StateFlow_CelebrateLoop();
                    break;

				case CHARACTER_STATE.STATE_TIPOUT:
					StateFlow_TipOutLoop();
					break;
				case CHARACTER_STATE.STATE_TIPOFF:
					StateFlow_TipOffLoop();
					break;
				case CHARACTER_STATE.STATE_TIPIN:
					StateFlow_TipInLoop();
					break;

                case CHARACTER_STATE.STATE_BLOCKOUT:
                    StateFlow_BlockOutLoop();
                    break;

				case CHARACTER_STATE.STATE_FAKEAROUND:
					StateFlow_FakeAroundLoop();
					break;
            }
            ProfilerSample.EndSample();
        }

        ProfilerSample.BeginSample("mMotionHander.update");
        // The motion handler runs on every call, whatever the state and whether input was read.
        if (mMotionHander != null)
            mMotionHander.update(deltaTime);
        ProfilerSample.EndSample();

        ProfilerSample.BeginSample("ValueCount");
        // The collision timer always grows; it is reset somewhere other than this method.
        m_fCollisionElapsedTime += deltaTime;

        // Unlike the cooldowns below, this flag counts while true and clears itself after more
        // than 3 seconds.
        if (m_bIsForceChange)
        {
            m_fForceChangeTime += deltaTime;
            if (m_fForceChangeTime > 3.0f)
            {
                m_fForceChangeTime = 0.0f;
                m_bIsForceChange = false;
            }
        }

        // Cooldown pattern: false means the move is locked and time builds up; after the limit,
        // the timer resets and the move is allowed again. Example: with deltaTime 0.25, four
        // frames reach exactly 1.0, which is not over 1, so the fifth frame at 1.25 re-enables it.
        if (m_bDirveDrible == false)
        {
            m_fCrossOverElapsedTime += deltaTime;
            if (m_fCrossOverElapsedTime > 1f)
            {
                m_fCrossOverElapsedTime = 0.0f;
                m_bDirveDrible = true;
            }
        }

        // Drive-in uses the same lock pattern, with DirveInCD_TIME as the limit.
        if (m_bDirveIn == false)
        {
            m_fDirveInElapsedTime += deltaTime;
            if (m_fDirveInElapsedTime > DirveInCD_TIME)
            {
                m_fDirveInElapsedTime = 0;
                m_bDirveIn = true;
            }
        }
        

        // Cut-in unlocks after CutInCD_TIME.
        if (m_bCutInEnable == false)
        {
            m_fCutInElapsedTime += deltaTime;
            if (m_fCutInElapsedTime > CutInCD_TIME)
            {
                m_fCutInElapsedTime = 0.0f;
                m_bCutInEnable = true;
            }
        }


        // The face-up flag unlocks after 0.5 seconds.
        if (mFaceupWAEnable==false)
        {
            mElapsedTimeWA += deltaTime;
            if (mElapsedTimeWA > 0.5f)
            {
                mElapsedTimeWA = 0;
                mFaceupWAEnable = true;
            }
        }

        if (bCanRequestball == false)
        {
            // This timer adds Unity's Time.deltaTime instead of the deltaTime argument, so it
            // still advances when updateState is called with the default 0.
            mRequestBallElapsedTime += Time.deltaTime;
            if (mRequestBallElapsedTime>RequestBallCD_TIME)
            {
                bCanRequestball = true;
                mRequestBallElapsedTime = 0.0f;
            }
        }

        // Back-down has the opposite polarity: true means the cooldown is running, and it returns
        // to false after BackDownCD_TIME.
        if (m_bEndBackDown == true)
        {
            m_fBackDownElapsed += deltaTime;
            if (m_fBackDownElapsed > BackDownCD_TIME)
            {
                m_fBackDownElapsed = 0.0f;
                m_bEndBackDown = false;
            }
        }

        // Screen unlocks after 1 second.
        if (m_bScreenEnable == false)
        {
            m_fScreenElapsed += deltaTime;
            if (m_fScreenElapsed > 1.0f)
            {
                m_fScreenElapsed = 0.0f;
                m_bScreenEnable = true;
            }
        }

        ProfilerSample.EndSample();

        ProfilerSample.BeginSample("mCharUI.UpdateCharUI()");
        // Runs after the state loop and the motion update, so the ground markers and UI use this
        // frame's position.
        updateBottomCircle();
        if (mCharUI != null)
            mCharUI.UpdateCharUI();
        UpdateCharGlow();
        UpdateCharSparkle();
        ProfilerSample.EndSample();
    }
    /// <summary>
    /// Places the ground circle at y 0.01 and the shadow at y 0.005 under the character, keeping
    /// the circle just above the shadow and both just above the floor. Each is skipped when null.
    /// </summary>
    public void updateBottomCircle()
    {
        if (bottomCircle != null)
        {
            Vector3 pos = mVecPos;
            pos.y = 0.01f;
            bottomCircle.transform.position = pos;
        }
		if (bottomShadow != null)
		{
			Vector3 pos = mVecPos;
			pos.y = 0.005f;
			bottomShadow.transform.position = pos;
		}
	}
    /// <summary>
    /// Returns the skill variant stored for the current state. Pass-in, all-yoop and lose all share
    /// mPassInEnum, and victory plus any state not listed return None.
    /// </summary>
    public CharSkillTypeEnum mCurStateType
    {
        get
        {
            switch (m_eCurState)
            {
                    
                case CHARACTER_STATE.STATE_STAND:
                    return mStandEnum;

                case CHARACTER_STATE.STATE_MOVE:
                    return mMoveEnum;

                case CHARACTER_STATE.STATE_PASSOUT:
                    return mPassEnum;
                    
                case CHARACTER_STATE.STATE_PASSIN:
				case CHARACTER_STATE.STATE_ALLYOOP:
				case CHARACTER_STATE.STATE_LOSE:
                    return mPassInEnum;

                case CHARACTER_STATE.STATE_STEALIN:
                    return mStealEnum;
                case CHARACTER_STATE.STATE_STEALOUT:
                    return mStealOutEnum;

                case CHARACTER_STATE.STATE_CATCH:
                    return mCatchEnum;


                case CHARACTER_STATE.STATE_FACEUP:
                    return mFaceUpEnum;
                case CHARACTER_STATE.STATE_SCREEN:
                    return mScreenEnum;
                case CHARACTER_STATE.STATE_SHOOT:
                    return mShootEnum;

                case CHARACTER_STATE.STATE_DUNK:
                    return mDunkEnum;

                case CHARACTER_STATE.STATE_LAYUP:
                    return mLayUpEnum;

                case CHARACTER_STATE.STATE_BACKDOWN:
                    return mBackDownEnum;
                

                case CHARACTER_STATE.STATE_BOXOUT:
                    return mBoxOutEnum;

                case CHARACTER_STATE.STATE_PIVOT:
                    return mPivotEnum;

               
                case CHARACTER_STATE.STATE_BLOCK:
                    return mBlockEnum;
                case CHARACTER_STATE.STATE_CHECK:
                    return mCheckEnum;
                
                case CHARACTER_STATE.STATE_DIRVEIN:
                    return mDirveInEnum;

                case CHARACTER_STATE.STATE_CROSSOVER:
                    return mCrossOverEnum;

                case CHARACTER_STATE.STATE_REBOUND:
                    return mReBoundEnum;

                case CHARACTER_STATE.STATE_COLLISION:
                    return mCollisionEnum;

                case CHARACTER_STATE.STATE_BLOCKOUT:
                    return mBlockOutEnum;
                

                case CHARACTER_STATE.STATE_DIVECATCH:
                    return mDiveCatchEnum;
                case CHARACTER_STATE.STATE_CUTIN:
                    return mCutInEnum;
                case CHARACTER_STATE.STATE_DISTURB:
                    return mDisturbEnum;
                case CHARACTER_STATE.STATE_REQUESTBALL:
                    return mRequestBallEnum;
                case CHARACTER_STATE.STATE_INTERCEPT:
                    return mInterceptEnum;
				case CHARACTER_STATE.STATE_TIPIN:
					return mTipInEnum;
				case CHARACTER_STATE.STATE_TIPOUT:
					return mTipOutEnum;
				case CHARACTER_STATE.STATE_TIPOFF:
					return mTipOffEnum;
				case CHARACTER_STATE.STATE_VICTORY:
					return Cmd.CharSkillTypeEnum.None;
                case CHARACTER_STATE.STATE_CELEBRATE:
                    return mCelebrateEnum;
				case CHARACTER_STATE.STATE_FAKEAROUND:
					return mFakeAroundEnum;

                default:
                    return CharSkillTypeEnum.None;
            }
        }
    }
    public float GetDunkElapsedTime()
    {
        return m_fDunkElapsedTime;
    }
    /// <summary>
    /// Returns the shoot timer, although the name does not say so.
    /// </summary>
    public float GetElapsedTime()
    {
        return m_fShootElapsedTime;
    }
    public float GetLayUpElapsedTime()
    {
        return m_fLayUpElapsedTime;
    }
    public float GetAllyoopElapsedTime()
    {
        return mAllyoopElapsedTime;
    }
    /// <summary>
    /// Female characters add 1000000 to the animation ID to reach their own table rows; for
    /// example, 2005 becomes 1002005. The helpers below use the same lookup. This one returns 0
    /// when the table or the row is missing, which cannot be told apart from an event at time 0.
    /// </summary>
    private float getMagicEventTime(int skillAniID,ActionKeyType eventType)
    {
		if (mSex == CSexType.Female)
		{
			skillAniID = skillAniID + 1000000;
		}
		TableMgrSys table = TableMgrSys.Instance;
		if ( table == null)
		{
			return 0;
		}
		SkillAnimationBase baseinfo = table.GetSkillAnimationBase(skillAniID);
		if (baseinfo == null)
		{
			return 0;
		}
        return mAvatar.GetMagicEventTime(baseinfo.aniName, eventType);

    }
    /// <summary>
    /// Same lookup as getMagicEventTime, returning Vector3.zero when the table or the row is
    /// missing.
    /// </summary>
    private Vector3 getMagicEventBallPos(int skillAniID,ActionKeyType eventType)
    {
		if (mSex == CSexType.Female)
		{
			skillAniID = skillAniID + 1000000;
		}
		TableMgrSys table = TableMgrSys.Instance;
		if (table == null)
		{
			return Vector3.zero;
		}
		SkillAnimationBase baseinfo = table.GetSkillAnimationBase(skillAniID);
		if (baseinfo == null)
		{
			return Vector3.zero;
		}
        return mAvatar.GetMagicEventBallPos(baseinfo.aniName, eventType);
    }
    /// <summary>
    /// Does nothing when MatchSys.bAnimation is off or when no row is found, so animFinish is never
    /// called for that cast. Otherwise animFinish is passed as the completion callback, which links
    /// each skill animation to the dispatcher at the end of this file.
    /// </summary>
    private void playSkillAnimation(int skillAniID,float fSpeedScale=1.0f, bool forceCast = false)
    {
        if (!MatchSys.bAnimation)
        {
            return;
        }

		if (mSex == CSexType.Female)
		{
			skillAniID = skillAniID + 1000000;
		}
		TableMgrSys table = TableMgrSys.Instance;
		if ( table == null)
		{
			return;
		}
		SkillAnimationBase baseinfo = table.GetSkillAnimationBase(skillAniID);
		if (baseinfo == null)
		{
			return;
		}

        ProfilerSample.BeginSample("playSkillAnimation");
        mAvatar.CastMagic(baseinfo.aniName, mID, animFinish, fSpeedScale, forceCast);
        ProfilerSample.EndSample();
    }   

    /// <summary>
    /// Sets the start point of the animation's movement curve; it silently does nothing if the
    /// lookup fails.
    /// </summary>
    private void setCurveSourcePos(int skillAniID, Vector3 position)
    {
		if (mSex == CSexType.Female)
		{
			skillAniID = skillAniID + 1000000;
		}
		TableMgrSys table = TableMgrSys.Instance;
		if ( table == null)
		{
			return;
		}
		SkillAnimationBase baseinfo = table.GetSkillAnimationBase(skillAniID);
		if (baseinfo == null)
		{
			return;
		}
        mAvatar.SetCurveStartPos(baseinfo.aniName, position);
    }
    /// <summary>
    /// Sets the end point of the curve, with the same silent return when the lookup fails.
    /// </summary>
    private void setCurveEndPos(int skillAniID, Vector3 position)
    {
		if (mSex == CSexType.Female)
		{
			skillAniID = skillAniID + 1000000;
		}
		TableMgrSys table = TableMgrSys.Instance;
		if ( table == null)
		{
			return;
		}
		SkillAnimationBase baseinfo = table.GetSkillAnimationBase(skillAniID);
		if (baseinfo == null)
		{
			return;
		}
        mAvatar.SetCurveEndPos(baseinfo.aniName, position);
    }
    /// <summary>
    /// Returns Vector3.zero on a failed lookup, the same value as a real target at the origin.
    /// </summary>
    private Vector3 getLastTargetPos(int skillAniID)
    {
		if (mSex == CSexType.Female)
		{
			skillAniID = skillAniID + 1000000;
		}
		TableMgrSys table = TableMgrSys.Instance;
		if (table == null)
		{
			return Vector3.zero;
		}
		SkillAnimationBase baseinfo = table.GetSkillAnimationBase(skillAniID);
		if (baseinfo == null)
		{
			return Vector3.zero;
		}
        return mAvatar.getLastTargetPos(baseinfo.aniName);
    }
    /// <summary>
    /// Converts the server position and sets its height to 0 before sending it to the Vector3
    /// overload, so curve end points from the server always lie on the floor.
    /// </summary>
    private void setCurveEndPos(int skillAniID, Cmd.MsgPos position)
    {
        Vector3 pos = MatchTinyUtil.ReceiveServerVec(position);
        pos.y = 0;
        setCurveEndPos(skillAniID, pos);
    }

    /// <summary>
    /// Returns a skeleton node position for an animation key event, or Vector3.zero on a failed
    /// lookup.
    /// </summary>
    private Vector3 getEventSkeletonNodePosition(int skillAniID, ActionKeyType keyType)
    {
		if (mSex == CSexType.Female)
		{
			skillAniID = skillAniID + 1000000;
		}
		TableMgrSys table = TableMgrSys.Instance;
		if ( table == null)
		{
			return Vector3.zero;
		}
		SkillAnimationBase baseinfo = table.GetSkillAnimationBase(skillAniID);
		if (baseinfo == null)
		{
			return Vector3.zero;
		}
        return mAvatar.getEventSkeletonNodePosition(baseinfo.aniName, keyType);
    }
    private void setPositionChange()
    {
    }
    /// <summary>
    /// Registers OnRotationChange with the avatar so its animation-driven rotation reaches the
    /// motion state.
    /// </summary>
    void setRotationChange()
    {
        mAvatar.SetRotationChange(OnRotationChange);
    }
    /// <summary>
    /// Updates both the motion rotation and the avatar object's euler angles, so the model and the
    /// motion state stay in step.
    /// </summary>
    public void OnRotationChange(Vector3 rotation)
    {
        SetMotionRotate(rotation, true);
        mAvatarObj.transform.eulerAngles = rotation;        
    }
    /// <summary>
    /// Position callback from animation. A position more than 2.5 units from the current one is
    /// dropped with no change; for example, a jump from x 0 to x 3 is ignored.
    /// </summary>
    public void OnPositionChange(Vector3 curvec)
    {
        if (Vector3.Distance(curvec, mVecPos) > 2.5f)
        {
            return;
        }
        ProfilerSample.BeginSample("setCurveSourcePos");
        // CheckMoveField may change curvec through ref before the collision test, so the clamped
        // value is the one that gets tested.
        CheckMoveField(ref curvec);
        ProfilerSample.EndSample();

        ProfilerSample.BeginSample("CheckMoveCollision");
        // The move is applied only when CheckMoveCollision returns false. Ground markers and UI
        // refresh only in that case, so a blocked step leaves them at the old position.
        if (!CheckMoveCollision(ref curvec))
        {
            ProfilerSample.BeginSample("SetMotionPos");
            SetMotionPos(curvec, true);
            ProfilerSample.EndSample();

            ProfilerSample.BeginSample("updateBottomCircle");
            updateBottomCircle();
            ProfilerSample.EndSample();

            ProfilerSample.BeginSample("UpdateCharUI");
            if (mCharUI != null)
                mCharUI.UpdateCharUI();
            ProfilerSample.EndSample();
        }

        // Closes the CheckMoveCollision sample. The early return above happens before any sample
        // begins, so the samples stay paired.
        ProfilerSample.EndSample();
    }
    
    /// <summary>
    /// Covers every case in mIgnoreCollision_OTHER, plus crossover, intercept, pivot, catch and the
    /// face-up and pass-out flags.
    /// </summary>
    public bool mIgnoreCollision_ME
    {
        get
        {
            return mIsInFly ||
                    mIsInGround ||
                    m_eCurState == CHARACTER_STATE.STATE_CUTIN ||
                    m_eCurState == CHARACTER_STATE.STATE_DIRVEIN ||
                    m_eCurState == CHARACTER_STATE.STATE_CROSSOVER||
                    mIsFaceUpIgnore_Collision ||
                    m_eCurState == CHARACTER_STATE.STATE_INTERCEPT ||
                    m_eCurState == CHARACTER_STATE.STATE_PIVOT ||
                    m_eCurState == CHARACTER_STATE.STATE_CATCH ||
                    mIsPassOutIgnore_Collision;
        }
    }

    /// <summary>
    /// A smaller set: airborne, on the ground, cut-in or drive-in.
    /// </summary>
    public bool mIgnoreCollision_OTHER
    {
        get
        {
            return mIsInFly ||
                mIsInGround ||
                m_eCurState == CHARACTER_STATE.STATE_CUTIN ||
                m_eCurState == CHARACTER_STATE.STATE_DIRVEIN;
        }
    }

    /// <summary>
    /// True in fixed airborne states such as dunk, layup, block, rebound and the tip states, or
    /// when a per-skill flag marks the shot, fake-around, pass-in or intercept as in the air.
    /// </summary>
    public bool mIsInFly
    {
        get
        {
            return mIsShootIsInFly ||
          m_eCurState == CHARACTER_STATE.STATE_DUNK ||
           m_eCurState == CHARACTER_STATE.STATE_LAYUP ||
            m_eCurState == CHARACTER_STATE.STATE_BLOCK ||
            m_eCurState == CHARACTER_STATE.STATE_REBOUND ||
            m_eCurState == CHARACTER_STATE.STATE_TIPIN ||
            m_eCurState == CHARACTER_STATE.STATE_TIPOFF ||
            mIsFakeAroundInFly ||
            m_eCurState == CHARACTER_STATE.STATE_TIPOUT ||
            mIsPassInInFly ||
            mIsInterceptInFly;
        }
    }

    /// <summary>
    /// True in the listed ground states, or when the pass-in or screen flag marks the character as
    /// on the ground.
    /// </summary>
    public bool mIsInGround
    {
        get
        {
            return m_eCurState == CHARACTER_STATE.STATE_DIVECATCH ||
            m_eCurState == CHARACTER_STATE.STATE_BLOCKOUT||
             m_eCurState == CHARACTER_STATE.STATE_CHECK ||
              m_eCurState == CHARACTER_STATE.STATE_COLLISION||
              m_eCurState == CHARACTER_STATE.STATE_STEALOUT ||              
              mIsPassInInGround ||
              mIsScreenInGround;
        }
    }

    /// <summary>
    /// Only these five states allow a pass to be received.
    /// </summary>
    public bool mCanPassIn
    {
        get
        {
            return m_eCurState == Cmd.CHARACTER_STATE.STATE_MOVE ||
                        m_eCurState == Cmd.CHARACTER_STATE.STATE_STAND ||
                         m_eCurState == Cmd.CHARACTER_STATE.STATE_REQUESTBALL ||
                        m_eCurState == Cmd.CHARACTER_STATE.STATE_DISTURB||
                        m_eCurState == Cmd.CHARACTER_STATE.STATE_SCREEN;
        }
    }
    /// <summary>
    /// Fallback when an animation ends: go to move if a move key is held, otherwise stand.
    /// </summary>
    private void animFinishKeepAct()
    {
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
    /// True only for the local player while MatchSys accepts input.
    /// </summary>
    private bool isCanGetKey
    {
        get
        {
            if (isMe && MatchSys.Instance.isCanGetKey)
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Used for box-out and disturb, so their state stays unchanged when the animation ends.
    /// </summary>
    public void animFinishDoNothing()
    {

    }
    /// <summary>
    /// Called by the avatar when a skill animation cast by playSkillAnimation ends. It picks the
    /// end handler for the current state, and any state not listed, such as catch or pass-in, falls
    /// to animFinishKeepAct. The profiler label builds a new string on every call.
    /// </summary>
    public void animFinish()
    {
        ProfilerSample.BeginSample("animFinish..." + mCurState);
        switch (mCurState)
        {
            case Cmd.CHARACTER_STATE.STATE_STAND:
                StateFlow_StandEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_SHOOT:
                onShootAnimEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_DUNK:
                StateFlow_DunkAnimEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_LAYUP:
                StateFlow_LayUpAnimEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_BACKDOWN:
                animFinishBackDown();
                break;
            case Cmd.CHARACTER_STATE.STATE_BLOCK:
                StateFlow_BlockEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_CHECK:
                StateFlow_CheckEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_COLLISION:
                StateFlow_CollisionEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_CROSSOVER:
                StateFlow_CrossOverEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_DIRVEIN:
                StateFlow_DirveInEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_FACEUP:
                StateFlow_FaceUpEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_FAKEAROUND:
                StateFlow_FakeAroundAnimEnd();
            break;
            case Cmd.CHARACTER_STATE.STATE_PASSOUT:
                StateFlow_PassEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_PIVOT:
                onPivotAnimEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_REBOUND:
                StateFlow_ReBoundEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_SCREEN:
                StateFlow_ScreenEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_STEALOUT:
                StateFlow_StealOutEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_TIPIN:
                StateFlow_TipInAnimEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_TIPOUT:
                StateFlow_TipOutAnimEnd();
                break;
            case Cmd.CHARACTER_STATE.STATE_BOXOUT:
            case Cmd.CHARACTER_STATE.STATE_DISTURB:
                animFinishDoNothing();
                break;
			case Cmd.CHARACTER_STATE.STATE_CELEBRATE:
					StateFlow_CelebrateEnd();
				break;
            default:
                animFinishKeepAct();
                break;
        }
        ProfilerSample.EndSample();
    }
    
}
