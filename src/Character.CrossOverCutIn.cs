/*
 * Runs three dribble moves on a Character: crossover, cut-in and drive-in, both for the local
 * player and for mirrored remote players. On the local side a StateFlow_*Start method enters the
 * state through RecvState and stores the chosen skill in a field. It then sends a matching anim
 * command and plays the skill animation. On the remote side the rec/rev handlers ignore their own
 * echo and rebuild the same state from the command fields. Cut-in and drive-in compute a
 * ground-plane target around the rim and hand it to setCurveSourcePos, setCurveEndPos and
 * setPositionChange. Event_DirveInDirbble records m_nDirveInIndex during a crossover, and
 * StateFlow_CrossOverEnd later reads it to chain into a drive-in or fall back to move or stand.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class Character
{
    /// <summary>
    /// m_nDirveInIndex is reset to DIR_NONE here so that a direction left over from an earlier
    /// crossover cannot trigger a drive-in in StateFlow_CrossOverEnd. All fields are set before the
    /// command is built because stCmd reads mCrossOverEnum and mfRotateAim.
    /// </summary>
    public void StateFlow_CrossOverStart(	Cmd.CHARACTER_STATE	eCurState, 	Cmd.CharSkillTypeEnum eSkillType, 	ulong	destUserID, 	HandIndex	hand = HandIndex.HAND_NONE)
	{
        RecvState(eCurState);
		SetMotionRotate(GetYawTracePos(mRimPos), false);
		m_eHandIndex = hand;
		mCrossOverEnum = eSkillType;
		mDestCrossOverCharID = destUserID;
		m_nDirveInIndex		= DirEnum.DIR_NONE;

		//ClientCmd for other player
		Cmd.CrossOverAnimCmd stCmd = new Cmd.CrossOverAnimCmd();
		stCmd.charID = mID;





		stCmd.animType = (int)mCrossOverEnum;
		stCmd.destCharID = destUserID;
		// The cast to int drops any fractional part of the aim angle before it is sent.
		stCmd.fRotate = (int)mfRotateAim;
		stCmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
		stCmd.tHand = (int)hand;
		SingletonO<NetClient>.Instance.Client_SendCommand((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.CROSSOVER_ANIM_CMD, stCmd);//Cmd.CROSSOVER_ANIM self broadcast

		playCrossOverAnim();
    }
	///OtherPlayer Cross
	public void recCrossOverAnimCmd(Cmd.CrossOverAnimCmd cmd)
	{
		// The local side already entered the crossover in StateFlow_CrossOverStart, so its own
		// echoed command is skipped to avoid restarting the state and animation.
		if (isMe)
		{
			return;
		}

		// Remote copies take their state, skill, target id, facing, position and hand from the
		// command, then reset the drive-in direction the same way the local start does.
		RecvState(Cmd.CHARACTER_STATE.STATE_CROSSOVER);
		mCrossOverEnum = (Cmd.CharSkillTypeEnum)cmd.animType;
		mDestCrossOverCharID = cmd.destCharID;
		SetMotionRotate(cmd.fRotate, false);
		SetMotionServerPos(cmd.curPos, false);
		m_nDirveInIndex = DirEnum.DIR_NONE;
		m_eHandIndex = (HandIndex)cmd.tHand;


		playCrossOverAnim();   
	}
	private void playCrossOverAnim()
	{
		playSkillAnimation((int)mCrossOverEnum);
	}
	
	/// <summary>
	/// Replays whichever skill mCrossOverEnum holds, so StateFlow_CrossOverStart or
	/// recCrossOverAnimCmd must have set it first.
	/// </summary>
	public void StateFlow_CrossOverLoop()
	{
		playCrossOverAnim();//连续作用?
	}

	/// <summary>
	/// Chooses what follows a crossover from mCrossOverEnum, m_bDirveIn and m_nDirveInIndex. Only
	/// the local player can chain; remote copies always stand. Example: during DirveInUnderReady,
	/// Event_DirveInDirbble maps a LEFT side to index RIGHT. This method then starts
	/// DirveInUnderLeftNormal with the right hand.
	/// </summary>
	public void StateFlow_CrossOverEnd()
    {
        if (isMe)
        {
            // In this branch the target lookup does not change the outcome: both arms pick the
            // mirrored under-basket skill or call animFinishKeepAct. Note that index LEFT leads to
            // the Right skill.
            if (mCrossOverEnum == Cmd.CharSkillTypeEnum.DirveInUnderReady)
            {
                Character pTgtChar = SingletonO<CharManager>.Instance.getCharacter(mDestCrossOverCharID);
                if (pTgtChar != null)
                {
                    if (m_bDirveIn)
                    {
                        // 这个是切入之后的size效果
                        if (m_nDirveInIndex == DirEnum.DIR_LEFT)
                        {
                            StateFlow_DirveInStart(Cmd.CharSkillTypeEnum.DirveInUnderRightNormal, mDestCrossOverCharID, HandIndex.HAND_LEFT, true);
                        }
                        else if (m_nDirveInIndex == DirEnum.DIR_RIGHT)
                        {
                            StateFlow_DirveInStart(Cmd.CharSkillTypeEnum.DirveInUnderLeftNormal, mDestCrossOverCharID, HandIndex.HAND_RIGHT, true);
                        }
                        else
                        {
                            animFinishKeepAct();
                        }

                    }
                    else
                    {
                        animFinishKeepAct();
                    }
                }
                else
                {

                    if (m_bDirveIn)
                    {
                        if (m_nDirveInIndex == DirEnum.DIR_LEFT)
                        {
                            StateFlow_DirveInStart(Cmd.CharSkillTypeEnum.DirveInUnderRightNormal, mDestCrossOverCharID, HandIndex.HAND_LEFT, true);
                        }
                        else if (m_nDirveInIndex == DirEnum.DIR_RIGHT)
                        {
                            StateFlow_DirveInStart(Cmd.CharSkillTypeEnum.DirveInUnderLeftNormal, mDestCrossOverCharID, HandIndex.HAND_RIGHT, true);
                        }
                        else
                        {
                            animFinishKeepAct();
                        }
                    }
                    else
                    {
                        animFinishKeepAct();
                    }
                }

            }
            else
            {
                // For every other crossover, BACK gives DirveInBackVictory, RIGHT gives
                // GetDirveinSkill(19) and LEFT gives GetDirveinSkill(20). Any other index, or
                // m_bDirveIn being false, returns to move or stand depending on whether a move key
                // is held.
                Character pTgtChar = SingletonO<CharManager>.Instance.getCharacter(mDestCrossOverCharID);
                if (pTgtChar != null)
                {
                    if (m_bDirveIn)
                    {
                        // 这个是切入之后的size效果
                        if (m_nDirveInIndex == DirEnum.DIR_BACK)
                        {
                            StateFlow_DirveInStart(Cmd.CharSkillTypeEnum.DirveInBackVictory, mDestCrossOverCharID, HandIndex.HAND_RIGHT, true);
                        }
                        else if (m_nDirveInIndex == DirEnum.DIR_RIGHT)
                        {
                            StateFlow_DirveInStart(GetDirveinSkill(19), mDestCrossOverCharID, HandIndex.HAND_RIGHT, true);
                        }
                        else if (m_nDirveInIndex == DirEnum.DIR_LEFT)
                        {
                            StateFlow_DirveInStart(GetDirveinSkill(20), mDestCrossOverCharID, HandIndex.HAND_LEFT, true);
                        }
                        else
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

                    }
                    else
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
                }
                else
                {
                    // The target character is not found here. The choices match the found case,
                    // except that BackVictory is started with destination id 0 instead of
                    // mDestCrossOverCharID.
                    if (m_nDirveInIndex == DirEnum.DIR_BACK)
                    {
                        if (m_bDirveIn)
                        {
                            StateFlow_DirveInStart(Cmd.CharSkillTypeEnum.DirveInBackVictory, 0, HandIndex.HAND_RIGHT, true);
                        }
                        else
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
                    }
                    else if (m_nDirveInIndex == DirEnum.DIR_RIGHT)
                    {
                        if (m_bDirveIn)
                        {
                            StateFlow_DirveInStart(GetDirveinSkill(19), mDestCrossOverCharID, HandIndex.HAND_RIGHT, true);
                        }
                        else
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
                    }
                    else if (m_nDirveInIndex == DirEnum.DIR_LEFT)
                    {
                        if (m_bDirveIn)
                        {
                            StateFlow_DirveInStart(GetDirveinSkill(20), mDestCrossOverCharID, HandIndex.HAND_LEFT, true);
                        }
                        else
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
                    }
                    else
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
                }
            }
        }
        else
        {
            // Remote copies do not read m_bDirveIn or m_nDirveInIndex and go straight to stand.
            revToStandState();
        }

    }

	/// <summary>
	/// Returns GetGameSkill's result for the requested type. For 19 or 20 it also calls
	/// GetGameSkill with the other of the pair and discards that result. Any other type skips the
	/// paired call.
	/// </summary>
	private Cmd.CharSkillTypeEnum GetDirveinSkill(int type)
	{
		Cmd.CharSkillTypeEnum retVal = UISkill_Fancy_1.GetGameSkill(type, RalveRix.SkillType.SkillRepeat,true);
		if (type == 20)
		{
			UISkill_Fancy_1.GetGameSkill(19, RalveRix.SkillType.SkillRepeat,true);
		}
		else if (type == 19)
		{
			UISkill_Fancy_1.GetGameSkill(20, RalveRix.SkillType.SkillRepeat, true);//防止反复连环[反复切出来]
		}

		return retVal;
	}

	//CrossOver
	///////////////////////////////////////////CutIn Start
	void ClearCutInParam()
	{
		// Event_CutIn returns at once while m_bCutInEnable is false, so clearing it here disables
		// cut-ins until it is set again. The elapsed timer restarts from zero.
		m_bCutInEnable = false;
		m_fCutInElapsedTime = 0.0f;
    }


	/// <summary>
	/// 此函数在update中调用，通过状态进行判断
	/// </summary>
	public void Event_CutIn()
    {
        // Polled every update for the local player. It passes only when the cut-in config is on,
        // the skill bit is fitted, cut-in is enabled, m_bCanCutIn holds, the state is normal, and
        // both the guard key and a move key are down. The move direction is then split by its
        // angle to the rim into front or back, and by the sign of the cross product into left or
        // right.
        if (!SkillConfig.Cut)
            return;
        if (!isSkillFitOut(0x80000000UL))
            return;
		if (!isMe) {return;}
		if (!m_bCutInEnable)
		{
			return;
		}
		
		if (m_bCanCutIn)  {
			if (CharManager.IsNormalState(m_eCurState))
			{ 
				int keydir = 0;
				if (IsKeyDown((int)EKeyNum.UM_GUARD) && IsMoveKeyDown(ref keydir))
				{
					// Rim offset on the ground plane. Below 2.5 units no cut-in starts, which also
					// keeps the rim direction non-zero for ExcCutInAction.
					Vector3 rimDis = mRimPos - mVecPos;
					rimDis.y = 0.0f;
					if (rimDis.magnitude < 2.5f)//2.5最大识别
					{ 
						return;
					}
					// An overlap reported by CheckIsInOverLap(1.0f) cancels the cut-in for this
					// update.
					if(CheckIsInOverLap(1.0f)){return;}
					float moveSpeed = 0.0f;
					Vector3 moveDir = GetMoveKeyInputDir(keydir, ref moveSpeed);

					float fAngle = Vector3.Angle(rimDis, moveDir);
					// Unity's cross gives y = moveDir.z*rimDis.x - moveDir.x*rimDis.z. Example:
					// moving (1,0,0) with the rim at (0,0,1) gives y = -1 and an angle of 90. The
					// result is RightToFront if fCutInAngle_Front is at least 90, otherwise
					// RightToBack.
					float y = Vector3.Cross(moveDir, rimDis).y;
					if (fAngle <= fCutInAngle_Front)
					{ // 前切
						if (y > 0.0f)
						{
							StateFlow_CutInStart(Cmd.CharSkillTypeEnum.CutInLeftToFront);
						}
						else
						{
							StateFlow_CutInStart(Cmd.CharSkillTypeEnum.CutInRightToFront);
						}
					}
					else
					{
						if (y > 0.0f)
						{
							StateFlow_CutInStart(Cmd.CharSkillTypeEnum.CutInLeftToBack);
						}
						else
						{
							StateFlow_CutInStart(Cmd.CharSkillTypeEnum.CutInRightToBack);
						}
					}
					return;
				}
			}

		}

	}
	private bool m_bCanCutIn 
	{
		get{
			// Cut-in is allowed only in offence play while the ball state is one of the three
			// use-ball states.
			return (mFSMPlay == FSM_PLAY.FSM_PLAY_OFFENCE &&
			        (mBallState == BALL_STATE.STATE_USEBALL ||
			 mBallState == BALL_STATE.STATE_USEBALL_PASS || mBallState == BALL_STATE.STATE_USEBALL_SHOOT));
		}
	}

	void StateFlow_CutInStart(Cmd.CharSkillTypeEnum eSkill)
	{
		// mCutInEnum must be set before SendState_CutInAnim, because ExcCutInAction picks its
		// target offset from it.
		RecvState(Cmd.CHARACTER_STATE.STATE_CUTIN);
		mCutInEnum = eSkill;

		SendState_CutInAnim();
        playCutInAnim();
    }
    /// <summary>
    /// Computes the target first, which also starts the local curve movement. It then turns toward
    /// the basket so that mfRotateAim is read after the rotation. Start position, target and facing
    /// are sent so remote copies can replay the move without recomputing it.
    /// </summary>
    public void SendState_CutInAnim()
    {
        //Client_SendCommand for other player
        Vector3 vecNewPos = mVecPos;
        ExcCutInAction(ref vecNewPos);
        ExcCutInRotate();
        Cmd.CutInAnimCmd stCmd = new Cmd.CutInAnimCmd();
        stCmd.charID = mID;
        stCmd.animType = (int)mCutInEnum;
        stCmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
        stCmd.tgtPos = MatchTinyUtil.SendMsgPos(vecNewPos);
        stCmd.fRotate = (int)mfRotateAim;
        SingletonO<NetClient>.Instance.Client_SendCommand((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.CUT_IN_ANIM_CMD, stCmd);//Cmd.CUTIN_ANIM self broadcast
    }
    /// <summary>
    /// 	// 瞬间面向篮筐
    /// </summary>
    void ExcCutInRotate()
	{
		RotateToBasketry(false);
    }
    /// <summary>
    /// Builds a ground-plane frame from the character. vecRim is the unit direction to the rim, and
    /// vecLeft = cross(vecRim, up). For vecRim (0,0,1), vecLeft is (-1,0,0). Each cut-in moves 1.9
    /// units sideways and 2.0 units along the rim. Example: at the origin, LeftToFront ends at
    /// (-1.9,0,2.0).
    /// </summary>
    void ExcCutInAction(ref Vector3 vecNewPos)
    {
		
		Vector3 vecPos = mVecPos;
		vecPos.y = 0.0f;
		vecNewPos = vecPos;
		Vector3 vecRim = mRimPos - mVecPos ;//篮筐方向
		vecRim.y = 0.0f;
		vecRim.Normalize();
		Vector3 vecLeft = Vector3.Cross(vecRim, Vector3.up);
		vecLeft.y = 0.0f;
		vecLeft.Normalize();

		switch (mCutInEnum)
		{
		case Cmd.CharSkillTypeEnum.CutInLeftToBack:
			vecNewPos += vecLeft * 1.9f;
			vecNewPos -= vecRim * 2.0f;//下方掩护
			break;
		case Cmd.CharSkillTypeEnum.CutInLeftToFront:
			vecNewPos += vecLeft * 1.9f;
			vecNewPos += vecRim * 2.0f; //越位
			break;
		case Cmd.CharSkillTypeEnum.CutInRightToBack:
			vecNewPos -= vecLeft * 1.9f;
			vecNewPos -= vecRim * 2.0f;
			break;
		// Handles CutInRightToFront and any other skill value.
		default:
			vecNewPos -= vecLeft * 1.9f;
			vecNewPos += vecRim * 2.0f;
			break;
		}

		// The curve starts from the flattened current position, so start and end share y = 0.
		setCurveSourcePos((int)mCutInEnum, vecPos);
		setCurveEndPos((int)mCutInEnum, vecNewPos);
		setPositionChange();
	}
	///OtherPlayer Cut
	public void revCutAnimCmd(Cmd.CutInAnimCmd cmd)
	{
		if (isMe)
		{
			return;
		}
		// Remote copies take the end point straight from cmd.tgtPos and start the curve from their
		// own flattened position.
		RecvState(Cmd.CHARACTER_STATE.STATE_CUTIN);
		mCutInEnum = (Cmd.CharSkillTypeEnum)cmd.animType;
		SetMotionRotate(cmd.fRotate, false);
		Vector3 vecSrcPos = mVecPos;
		vecSrcPos.y = 0.0f;
		setCurveSourcePos((int)mCutInEnum, vecSrcPos);
		setCurveEndPos((int)mCutInEnum, cmd.tgtPos);
		setPositionChange();
		playCutInAnim();
    }
	private void playCutInAnim()
	{
		playSkillAnimation((int)mCutInEnum);
	}
	
	public void StateFlow_CutInLoop()
	{
		playCutInAnim();
	}
	/// <summary>
	/// Local player only. It checks other characters on the ground plane within 1.0 unit. The first
	/// hit pushes this character back by COLL_BACK_FIX against mVecDir and switches to stand. The
	/// break ensures at most one correction per call.
	/// </summary>
	private void Collision_CutIn()
	{
        if (!isMe)
        { return; }
		Vector3 vecColl = Vector3.zero;
		List<Character> playerList = SingletonO<CharManager>.Instance.getListCharacters();
		int pPlayerCount = playerList.Count;
		for (int i = 0; i < pPlayerCount; i++)
		{
			Character pPlayer = playerList[i];
			if(mID == pPlayer.mID || pPlayer.mIsInFly || mIsInGround)
			{
				continue;
			}
			vecColl = mVecPos - pPlayer.mVecPos;
			vecColl.y = 0.0f;
			float distance = vecColl.magnitude;
			if (distance <= 1.0f)
			{
				Vector3 newPos = mVecPos + -mVecDir * COLL_BACK_FIX;
				SetMotionPos(newPos);
				StateFlow_CollisionToStand();
				break;
			}
		}

	}

	/// <summary>
	/// Runs only for the local player during attack play while in the crossover state with guard
	/// and a move key down. It releases the A key, faces the rim, marks the drive-in as playing,
	/// and stores in m_nDirveInIndex the side that StateFlow_CrossOverEnd later reads.
	/// </summary>
	public void Event_DirveInDirbble()
	{
        if (!SkillConfig.DriveIn)
            return;
        if (!isMe)
		{
			return;
		}

		if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK && mCurState == Cmd.CHARACTER_STATE.STATE_CROSSOVER)
		{
			int keydir = 0;
			if (IsKeyDown((int)EKeyNum.UM_GUARD) && IsMoveKeyDown(ref keydir))
			{
				InputSys.Instance. OnKeyUp_A();
				float moveSpeed = 0.0f;
				Vector3 moveDir = GetMoveKeyInputDir(keydir, ref moveSpeed);
				SetMotionRotate(GetYawTracePos(mRimPos), false);

				m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY;
				isBackAsStart = false;

				DirEnum side = WhereLocate2Side(mRimPos, mVecPos, moveDir);
				DirEnum side3 = WhereLocate3Side(mRimPos, mVecPos, moveDir);

				// For DirveInUnderReady the index is the mirror of the two-way side. A side that
				// is neither left nor right leaves the index as StateFlow_CrossOverStart set it,
				// DIR_NONE.
				if (mCurStateType == Cmd.CharSkillTypeEnum.DirveInUnderReady)
                {
                    if (side == DirEnum.DIR_LEFT)
						{ m_nDirveInIndex = DirEnum.DIR_RIGHT; }
					else if (side == DirEnum.DIR_RIGHT)
						{ m_nDirveInIndex = DirEnum.DIR_LEFT; }
				}
                else
				{
					// SG and SF players with the fitted skill bit use the three-way side
					// unmirrored, and anything but left or right becomes BACK. Other cases mirror
					// the two-way side as above.
					if (mProfession == Cmd.UserProfession.PRO_SG || mProfession == Cmd.UserProfession.PRO_SF)
					{
						if(isSkillFitOut(0x80000UL))
						{
							if (side3 == DirEnum.DIR_LEFT)
							{ m_nDirveInIndex = DirEnum.DIR_LEFT; }
							else if (side3 == DirEnum.DIR_RIGHT)
							{ m_nDirveInIndex = DirEnum.DIR_RIGHT; }
							else
							{ m_nDirveInIndex = DirEnum.DIR_BACK; }
						}
						else
						{
							
							if (side == DirEnum.DIR_LEFT)
							{ m_nDirveInIndex = DirEnum.DIR_RIGHT; }
							else if (side == DirEnum.DIR_RIGHT)
							{ m_nDirveInIndex = DirEnum.DIR_LEFT; }
						}
					}
					else
					{
						if (side == DirEnum.DIR_LEFT)
						{ m_nDirveInIndex = DirEnum.DIR_RIGHT; }
						else if (side == DirEnum.DIR_RIGHT)
						{ m_nDirveInIndex = DirEnum.DIR_LEFT; }
					}
				}
			}
		}
	}

    /// <summary>
    /// SetTestSkill may replace eSkillType through ref before anything reads it. The ratio is reset
    /// to 1.0 before execDirveInAction, so the three Ready skills, which return early there, always
    /// play at 1.0.
    /// </summary>
    public void StateFlow_DirveInStart(Cmd.CharSkillTypeEnum eSkillType, ulong destCharID
		, HandIndex hand = HandIndex.HAND_NONE, bool isBeginDirve = false)
	{
		RecvState(Cmd.CHARACTER_STATE.STATE_DIRVEIN);
		SetTestSkill(Cmd.CHARACTER_STATE.STATE_DIRVEIN, ref eSkillType);
		if (isBeginDirve)
		{
			isBackAsStart = eSkillType == Cmd.CharSkillTypeEnum.DirveInBackVictory;
			m_nDirveInState = DIRVEIN_STEP.DIRVEIN_PLAY;
		}
		mDirveInEnum = eSkillType;
		m_eHandIndex = hand;
		m_fAniRatioDirveIn = 1.0f;
		Cmd.DirveInAnimCmd stCmd = new Cmd.DirveInAnimCmd();
		stCmd.charID = mID;
		stCmd.destCharID = destCharID;		stCmd.fRotate = (int)mfRotateAim;
		stCmd.animType = (int)mDirveInEnum;
		stCmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
		// vecNewPos starts as the current position, so Ready skills send their unchanged position
		// as tgtPos.
		Vector3 vecNewPos = mVecPos;		execDirveInAction(ref vecNewPos);
		stCmd.tgtPos = MatchTinyUtil.SendMsgPos(vecNewPos);
		stCmd.isBeginDirve = isBeginDirve;
		stCmd.tHand = (int)hand;

        ProfilerSample.BeginSample("StateFlow_DirveInStart..Client_SendCommand");
		// The command carries no animation ratio, so remote copies compute their own in
		// execDirveInAction.
		SingletonO<NetClient>.Instance.Client_SendCommand((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.DIRVEIN_ANIM_CMD, stCmd);//Cmd.DIRVEIN_ANIM  self broadcast
        ProfilerSample.EndSample();
		playDirveInAnim();
		// The same three skills set Is3PointShootAfterDirveIn and fire the event in
		// revDirveInAnimCmd, so local and remote sides agree.
		if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInBackVictory || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInSwap2Left || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInSwap2Right)
		{
			Is3PointShootAfterDirveIn = true;
            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEvent.CGameEventId.CMD_BackDriveInSG, BasketballTrailType.BackDirbble_SG));
        }
	}
	///OtherPlayer DirveIn
	public void revDirveInAnimCmd(Cmd.DirveInAnimCmd cmd)
	{
		
		// The own echo is ignored. Remote copies convert tgtPos with ReceiveServerVec and pass
		// useThisPos = true, so execDirveInAction keeps the received target and only builds the
		// curve and the ratio.
		if (isMe)
		{
			return;
		}
		RecvState(Cmd.CHARACTER_STATE.STATE_DIRVEIN);
		mDirveInEnum = (Cmd.CharSkillTypeEnum)cmd.animType;
		mDestCrossOverCharID = cmd.destCharID;
		m_eHandIndex = (HandIndex)cmd.tHand;


		Vector3 vecTgt = MatchTinyUtil.ReceiveServerVec(cmd.tgtPos);

		execDirveInAction(ref vecTgt, true);

		SetMotionRotate(cmd.fRotate);
		playDirveInAnim();
		if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInBackVictory || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInSwap2Right || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInSwap2Left)
		{
			Is3PointShootAfterDirveIn = true;
			CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEvent.CGameEventId.CMD_BackDriveInSG, BasketballTrailType.BackDirbble_SG));
		}
        
    }
    private void playDirveInAnim()//含长按
	{
        playSkillAnimation((int)mDirveInEnum, m_fAniRatioDirveIn);
	}
	
	/// <summary>
	/// The three Ready skills return before anything changes: no curve, no ratio update and no
	/// m_vecDirvePrePos update. For other skills the target is offset in the same rim frame as
	/// cut-in. vecLeft is already unit length because vecRim is horizontal and unit. With
	/// useThisPos set, every branch keeps the caller's target.
	/// </summary>
	private void execDirveInAction(ref Vector3 vecNewPos, bool useThisPos = false)
	{
		if(mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInPowerDirbbleReady || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInUnderReady || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInInBackDownReady)
		{
			return;
		}
		Vector3 vecPos = mVecPos;
		vecPos.y = 0.0f;
		Vector3 vecRim = mRimPos - mVecPos;
		vecRim.y = 0.0f;
		vecRim.Normalize();
		Vector3 vecLeft = Vector3.Cross(vecRim, Vector3.up);
		bool useCurve = false;


		if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInBackVictory)
		{
			useCurve = true;
			if (!useThisPos)
			{
				// Example: at the origin with the rim at (0,0,5), BackVictory targets (0,0,-1.3),
				// which is 1.3 units away from the rim.
				vecNewPos = mVecPos - vecRim * 1.3f;
			}
		}
		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInPowerDirbbleLeft)
		{
			useCurve = true;
			if (!useThisPos)
			{

                if (m_nPowerDirveInType == POWERDIRVEIN_TYPE.LEFT_LEFT)
				{
					vecNewPos = mVecPos + vecRim * 0.5f;
					// Example: with vecRim (0,0,1) and vecLeft (-1,0,0), LEFT_LEFT ends at
					// (1.9,0,0.5).
					vecNewPos -= vecLeft * 1.9f;
				}
				else if (m_nPowerDirveInType == POWERDIRVEIN_TYPE.RIGHT_LEFT)
				{
					vecNewPos = mVecPos + vecRim * 1.8f;
					vecNewPos -= vecLeft * 1.3f;
				}
				else
				{
					vecNewPos = mVecPos + vecRim * CanCutInMinDis;
					vecNewPos -= vecLeft * 1.8f;
				}
			}
		}
		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInPowerDirbbleRight)
		{
			useCurve = true;
			if (!useThisPos)
			{
                if (m_nPowerDirveInType == POWERDIRVEIN_TYPE.RIGHT_RIGHT)
				{
					vecNewPos = mVecPos + vecRim * 0.5f;
					vecNewPos += vecLeft * 1.9f;
				}
				else if (m_nPowerDirveInType == POWERDIRVEIN_TYPE.LEFT_RIGHT)
				{
					vecNewPos = mVecPos + vecRim * 1.8f;
					vecNewPos += vecLeft * 1.3f;
				}
				else
				{
					vecNewPos = mVecPos + vecRim * CanCutInMinDis;
					vecNewPos += vecLeft * 1.8f;
				}
			}
		}
		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInRightVictory)
		{
			useCurve = true;
			if (!useThisPos)
			{
				vecNewPos = mVecPos + vecRim * 2.5f;
				vecNewPos -= vecLeft * GOALUNDER_3SECOND;
			}
		}
		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInRightFakeLeft || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInRightFakeRight || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInRightFakeBack)
		{
			useCurve = true;
			if (!useThisPos)
			{
               // Subtracting and then adding mVecPos leaves the target at m_vecDirvePrePos. That
               // is the position stored at the end of the previous execDirveInAction call, so fake
               // moves return to where the last drive-in began.
               vecNewPos =  m_vecDirvePrePos - mVecPos;
				vecNewPos = mVecPos+ vecNewPos;
			}
		}
		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInLeftVictory)
		{
			useCurve = true;
			if (!useThisPos)
			{
				vecNewPos = mVecPos + vecRim * 2.5f;
				vecNewPos += vecLeft * GOALUNDER_3SECOND;
			}
		}
		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInUnderRightNormal)
		{ useCurve = true;
			if (!useThisPos)
			{
				vecNewPos = mVecPos + vecRim * GOALUNDER_3SECOND;
				vecNewPos += vecLeft * 1.0f;
			}
		}
		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInUnderLeftNormal)
		{
			useCurve = true;
			if (!useThisPos)
			{
				vecNewPos = mVecPos + vecRim * GOALUNDER_3SECOND;
				vecNewPos -= vecLeft * 1.0f;
			}
		}
		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInLeftFakeLeft || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInLeftFakeRight || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInLeftFakeBack)
		{
			useCurve = true;
			if (!useThisPos)
			{
				vecNewPos = m_vecDirvePrePos- mVecPos;
				vecNewPos = mVecPos + vecNewPos;
			}
		}
		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInSwap2Left)
		{
			useCurve = true;
			if (!useThisPos)
			{
				vecNewPos = mVecPos + vecRim * 1.0f;
				vecNewPos += vecLeft * 2.7f;
			}
		}
		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInFakeSwap2LeftLeft || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInFakeSwap2LeftRight || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInFakeSwap2LeftBack)
		{
			useCurve = true;
			if (!useThisPos)
			{
				vecNewPos = m_vecDirvePrePos;
			}
		}
		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInSwap2Right)
		{
			useCurve = true;
			if (!useThisPos)
			{
				vecNewPos = mVecPos + vecRim * 1.0f;
				vecNewPos -= vecLeft * 2.7f;
			}
		}
		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInFakeSwap2RightRihgt || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInFakeSwap2RightLeft || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInFakeSwap2RightBack)
		{
			useCurve = true;
			if (!useThisPos)
			{ 
				vecNewPos = m_vecDirvePrePos;
			}
		}

		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInPowerLeftFakeLeft || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInPowerLeftFakeRight )
		{
			useCurve = true;
			if (!useThisPos)
			{ 
				vecNewPos = m_vecDirvePrePos- mVecPos;
				vecNewPos = mVecPos + vecNewPos;
			}
		}
		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInPowerRightFakeLeft || mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInPowerRightFakeRight)
		{ 
			useCurve = true;
			if (!useThisPos)
			{
				vecNewPos = m_vecDirvePrePos - mVecPos;
				vecNewPos = mVecPos + vecNewPos;
			}
		}
		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInInBackDownRight)
		{
			useCurve = true;
			if (!useThisPos)
			{ 
				vecNewPos = mVecPos + vecRim * 2.0f;
				vecNewPos += vecLeft * 1.0f;
			}
		}
		else if (mDirveInEnum == Cmd.CharSkillTypeEnum.DirveInInBackDownLeft)
		{
				useCurve = true;
			if (!useThisPos)
			{
				vecNewPos = mVecPos + vecRim * 2.0f;
				vecNewPos -= vecLeft * 1.0f;
			}
		}
        // Every target, including one received from the server, is flattened to y = 0. A skill not
        // named in any branch keeps its target and builds no curve.
        vecNewPos.y = 0.0f;

		if (useCurve)
		{
			setCurveSourcePos((int)mDirveInEnum, vecPos);
			setCurveEndPos((int)mDirveInEnum, vecNewPos);
			setPositionChange();
		}
        // The animation speed grows linearly with StatDribble. Example: 20 gives 0.116 + 0.884 =
        // 1.0, and 50 gives about 1.174.
        if (IsDirveInSkillNeedCalRatio)
            m_fAniRatioDirveIn = StatDribble * 0.0058f + (0.884f);
        else m_fAniRatioDirveIn = 1.0f;
        // Stored for the next fake drive-in, which targets this position.
        m_vecDirvePrePos = mVecPos;

    }
	/// <summary>
	/// Replays the current drive-in skill at the ratio last set by StateFlow_DirveInStart or
	/// execDirveInAction.
	/// </summary>
	public void StateFlow_DirveInLoop()
	{
		playDirveInAnim();
	}
	//DirveIn
}
