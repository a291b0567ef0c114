/*
 * Drives the rebound, ball-request and screen actions of a player character by keeping local play
 * and network messages in step. For the player this client controls, the Send/StateFlow methods
 * pick a skill animation, enter the character state, turn or move the character along a curve,
 * send a command to the server and play the animation. The matching rev methods take those
 * commands for characters controlled elsewhere and replay the same state, rotation, curve and
 * animation. Loop methods run while a state lasts and may switch animation or end the state. The
 * mRebound, mRequestBall and mScreen enum fields carry the chosen skill from start through loop to
 * playback.
 */
using UnityEngine;
using System;
using RalveRix;
using Cmd;

public partial class Character
{
	/* ------------------------- */
	/*        状态 : 篮板        */
	/* ------------------------- */
	private void ClearReboundParam()
	{
		// Unbinds the ball from the rebound animation and clears the ball's bind-ahead flag as
		// well, so no binding is left over for a later rebound.
		ResetReboundBindParam(false);
		SingletonO<BasketBall>.Instance.m_bIsBindBallAhead = false;
	}

	/// <summary>
	/// Runs only for the local character; each step feeds the next, because the bind time and the
	/// curve both depend on the skill that was chosen.
	/// </summary>
	public void SendReboundState(DirEnum dirPos, bool success)
    {
		mReBoundEnum = GetReboundSkill(dirPos);
		// Passed by ref, so the skill picked at random can be replaced before anything else reads
		// it.
		SetTestSkill(CHARACTER_STATE.STATE_REBOUND, ref mReBoundEnum);
		
		ResetReboundBindParam(false);
		// Stores the time of the animation's rebound event in the chosen skill, when the ball gets
		// bound to the character.
		m_fReboundBindBallTime = getMagicEventTime((int)mReBoundEnum, ActionKeyType.MT_REBOUNDBALL);
		
		// 篮板位置
		Vector3 vecNewPos = mVecPos;
		// Works on a copy, so mVecPos stays the start point and vecNewPos becomes the landing
		// point sent as tgtPos.
		ExecReboundAction(ref vecNewPos);

		RecvState(CHARACTER_STATE.STATE_REBOUND);
		
		ReboundAnimCmd cmd = new ReboundAnimCmd();
		cmd.charid = mID;
		cmd.animtype = (int)mReBoundEnum;
		cmd.success = success;
		cmd.fRotate = (int)mfRotateAim;
		cmd.curPos = MatchTinyUtil.SendMsgPos( mVecPos );
		cmd.tgtPos = MatchTinyUtil.SendMsgPos( vecNewPos );
		
		NetClient.Instance.Client_SendCommand<ReboundAnimCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)SceneUserParam.REBOUND_ANIM_CMD, cmd);
		playReboundAnim();
    }
	
	/// <summary>
	/// Maps the side of the ball to a normal or power rebound. Random.Range with int arguments
	/// excludes the upper bound, so the roll is 0 or 1 when the skill check passes and always 0
	/// otherwise, giving the normal animation; an unlisted direction keeps the normal front
	/// animation.
	/// </summary>
	private CharSkillTypeEnum GetReboundSkill(DirEnum dirPos)
	{
		CharSkillTypeEnum eSkillType = CharSkillTypeEnum.ReBoundNormalFront;
		int nRandRange = UnityEngine.Random.Range(0, isSkillFitOut(32ul, RalveRix.SkillType.SkillRandom)?2:1);
		switch (dirPos)
		{
			case DirEnum.DIR_FRONT:
				if ( nRandRange == 0 )
					eSkillType = CharSkillTypeEnum.ReBoundNormalFront;
				else if ( nRandRange == 1 )
					eSkillType = CharSkillTypeEnum.ReboundPowerFront;
				else
					eSkillType = CharSkillTypeEnum.ReBoundNormalFront;
				break;
			case DirEnum.DIR_BACK:
				if ( nRandRange == 0 )
					eSkillType = CharSkillTypeEnum.ReboundNormalBack;
				else if ( nRandRange == 1 )
					eSkillType = CharSkillTypeEnum.ReboundPowerBack;
				else
					eSkillType = CharSkillTypeEnum.ReboundNormalBack;
				break;
			case DirEnum.DIR_LEFT:
				if ( nRandRange == 0 )
					eSkillType = CharSkillTypeEnum.ReboundNormalLeft;
				else if ( nRandRange == 1 )
					eSkillType = CharSkillTypeEnum.ReboundPowerLeft;
				else
					eSkillType = CharSkillTypeEnum.ReboundNormalLeft;
				break;
			case DirEnum.DIR_RIGHT:
				if ( nRandRange == 0 )
					eSkillType = CharSkillTypeEnum.ReboundNormalRight;
				else if ( nRandRange == 1 )
					eSkillType = CharSkillTypeEnum.ReboundPowerRight;
				else
					eSkillType = CharSkillTypeEnum.ReboundNormalRight;
				break;
		}
		return eSkillType;
	}
	
	/// <summary>
	/// Moves the landing point one unit along the facing axis or the cross axis. With mVecDir
	/// (0,0,1), Cross with up gives (-1,0,0), so the Left skills add it and the Right skills
	/// subtract it. The start point is flattened to y = 0 before the curve is set.
	/// </summary>
	private void ExecReboundAction(ref Vector3 vecNewPos)
	{
		Vector3 right = Vector3.Cross(mVecDir,Vector3.up);
		switch (mReBoundEnum)
		{
			case CharSkillTypeEnum.ReboundNormalBack:
			case CharSkillTypeEnum.ReboundPowerBack:
				vecNewPos = vecNewPos - mVecDir * 1.0f;
				break;
			case CharSkillTypeEnum.ReBoundNormalFront:
			case CharSkillTypeEnum.ReboundPowerFront:
				vecNewPos = vecNewPos + mVecDir * 1.0f;
				break;
			case CharSkillTypeEnum.ReboundNormalLeft:
			case CharSkillTypeEnum.ReboundPowerLeft:
				vecNewPos = vecNewPos + right * 1.0f;
				break;
			case CharSkillTypeEnum.ReboundNormalRight:
			case CharSkillTypeEnum.ReboundPowerRight:
				vecNewPos = vecNewPos - right * 1.0f;
				break;
		}
		setCurveSourcePos((int)mReBoundEnum, new Vector3(mVecPos.x, 0, mVecPos.z));
		setCurveEndPos((int)mReBoundEnum, vecNewPos);
		setPositionChange();
	}

	/// <summary>
	/// Runs on every client, including the one that sent the rebound. Only a successful rebound
	/// moves ball ownership from the current holder to cmd.charid.
	/// </summary>
	public void revReboundAnimCmd(ReboundAnimCmd cmd)
    {
        if (cmd.success)
        {
            BasketBall.Instance.ChangeHasBallTag(BasketBall.Instance.mBelongID, cmd.charid);
            m_bReboundSuccess = true;
        }
        else
        {
            m_bReboundSuccess = false;
        }

        // Characters controlled elsewhere replay the rebound from the message: the skill, the
        // rotation and the target position all come from the command, not from a local roll.
        if (!isMe)
        {
			RecvState(CHARACTER_STATE.STATE_REBOUND);
			
			mReBoundEnum = (CharSkillTypeEnum)cmd.animtype;
			
			SetMotionRotate(cmd.fRotate);
			
			Vector3 vecNewPos = mVecPos;
			vecNewPos.y = 0.0f;
			setCurveSourcePos((int)mReBoundEnum, vecNewPos);
			setCurveEndPos((int)mReBoundEnum, cmd.tgtPos);
			setPositionChange();
			
			// The remote copy binds the ball as the success flag says, while the sender always
			// resets the binding with false.
			ResetReboundBindParam(cmd.success);
			m_fReboundBindBallTime = getMagicEventTime((int)mReBoundEnum, ActionKeyType.MT_REBOUNDBALL);
			
			playReboundAnim();
        }

        // The highlight goes to the character named in the command, which need not be this one.
        Character ch = CharManager.Instance.getCharacter(cmd.charid);
        if (ch != null && m_bReboundSuccess)
        {
            ch.StartTweenSprite(14);
        }
        // A guide text id above zero is looked up in the language table, and its Chinese text is
        // shown only to the local player.
        if (isMe && ((int)cmd.guidetext) > 0)
        {
            LanguageBase tempData = TableMgrSys.Instance.GetLanguageBase((int)cmd.guidetext);
            if (tempData != null)
                MatchTips.Instance.ShowMatchSpriteTips(tempData.ZH, MatchTips.showTime, Color.white, null);
        }
	}
	
	private void playReboundAnim()
	{
		playSkillAnimation((int)mReBoundEnum, 1);
	}
	
	//  篮板速度
	public float LENGTH_MOVE_REBOUND(float jumpAbil, float rbAbil)
	{
		// Speed grows with both abilities and weighs rebounding 2.3 times as much as jumping: with
		// 50 and 50, (50 + 115) / 4.5 * 0.015 + 1.06 gives about 1.61.
		return (jumpAbil + 2.3f * rbAbil) / 4.5f * 0.015f + 1.06f;
	}

	//  跳投篮板速度
	public float LENGTH_JUMP_REBOUND(float jumpAbil, float rbAbil)
	{
		// With 50 and 50, (50 + 150) / 4 * 0.015 + 2.8 gives 3.55, a higher base than the move
		// rebound speed.
		return (jumpAbil + 3f * rbAbil) / 4.0f * 0.015f + 2.8f;	
	}
	
	/* ------------------------- */
	/*        状态 : 抢球      */
	/* ------------------------- */
    private bool m_bCanRequestBall
    {
        get
        {
            // True only on offence while the ball state is STATE_USEBALL or STATE_USEBALL_PASS.
            return (mFSMPlay == FSM_PLAY.FSM_PLAY_OFFENCE)
                && ((mBallState == BALL_STATE.STATE_USEBALL) || (mBallState == BALL_STATE.STATE_USEBALL_PASS));
        }
    }

    /// <summary>
    /// Goes on only when the request-ball config switch is on, the character is local,
    /// bCanRequestball is set, the offence condition holds and the current state is a normal one.
    /// </summary>
    public void Event_RequestBall()
    {
		if (!SkillConfig.RequestBall)
			return;
		
		if (!isMe)
			return;//判断是否为自己控制人物
		
		if( !bCanRequestball )
			return;
		
		// 进入condition
		if ( m_bCanRequestBall )
		{
			if (CharManager.IsNormalState(m_eCurState))
			{
				int nKeyValue = 0;
				// The animation depends on whether a move key is held at the moment of the
				// request.
				if (IsMoveKeyDown(ref nKeyValue))
				{
					mRequestBallEnum = CharSkillTypeEnum.RequestBallMove;
				}
				else
				{
					mRequestBallEnum = CharSkillTypeEnum.RequestBallStand;
				}
				
				SendState_RequestBall();
			}
		}
	}
	
	public void ClearRequestBallParam()
	{
		// Clears bCanRequestball, so Event_RequestBall returns early until something sets it
		// again.
		bCanRequestball = false;
		mRequestBallElapsedTime = 0.0f;
	}

	public void SendState_RequestBall()
	{
		StateFlow_RequestBallStart( CHARACTER_STATE.STATE_REQUESTBALL, mRequestBallEnum );
		playRequestBallAnim();
		PlayCharHeadTipEffect(HeadTip.RequestBall);
	}
	
	public void StateFlow_RequestBallStart(CHARACTER_STATE eCurState, CharSkillTypeEnum eSkillType)
	{
		RecvState(eCurState);
		Character pChar;

		// A standing request first turns toward the teammate holding the ball; this happens before
		// mfRotateAim is written into the message, so the sent rotation includes the turn.
		if (eSkillType == CharSkillTypeEnum.RequestBallStand)
		{
			pChar = CharManager.Instance.getHaveBallTeammate(mID);
			if (pChar != null)
				SetMotionRotate(GetYawTracePos(pChar.mVecPos));
		}
		
		RequestBallAnimCmd data = new RequestBallAnimCmd();
		data.charID = mID;
		data.animType = (int)eSkillType;
		data.fRotate = (int)mfRotateAim;
		data.curPos = MatchTinyUtil.SendMsgPos( mVecPos );
		
		NetClient.Instance.Client_SendCommand<RequestBallAnimCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)SceneUserParam.REQUEST_BALL_ANIM_CMD, data);
	}
	
	/// <summary>
	/// The local character already played this on its own, so only characters controlled elsewhere
	/// apply it, and they also take the position from the server.
	/// </summary>
	public void revRequestBallCmd(RequestBallAnimCmd cmd)
	{
		if( isMe )
			return;	//判断是否为自己控制人物

		RecvState(CHARACTER_STATE.STATE_REQUESTBALL);
		
		mRequestBallEnum = (CharSkillTypeEnum)cmd.animType;
		
		SetMotionRotate(cmd.fRotate);
		SetMotionServerPos(cmd.curPos);
		
		playRequestBallAnim();	//  进入状态动作
		PlayCharHeadTipEffect(HeadTip.RequestBall);
	}
	
	//  抢球动作
	private void playRequestBallAnim()
	{
		ProfilerSample.BeginSample("playStandAnim");
		playSkillAnimation((int)mRequestBallEnum, 1.0f);
		ProfilerSample.EndSample();
	}

	//  抢球Loop
	public void StateFlow_RequestBallLoop()
	{
		playRequestBallAnim();	//  播放动作
		
		// 有移动方向的动作 客户端模拟位移
		if ( isSkillTypeCanMove(mRequestBallEnum) )
			excMoveAct();
		
		// Switches between the standing and moving request when the key state changes, so a held
		// key leaves the standing animation and a released key leaves the moving one.
		if( isMe )
		{
			int dir = 0;
			bool ret = IsMoveKeyDown(ref dir);
			if (ret)
			{
				if (mRequestBallEnum == CharSkillTypeEnum.RequestBallStand)
				{
					revToMoveState();
				}
			}
			else
			{
				if (mRequestBallEnum == CharSkillTypeEnum.RequestBallMove)
				{
					revToStandState();
				}
			}
		}
	}
	
	//  抢球通过
	public void Collision_PassReq()
	{
		if( !isMe )
			return;	//判断是否为自己控制人物
	}
	
	/* ------------------------- */
	/*        状态 : 挡拆      */
	/* ------------------------- */
	public bool mIsScreenInGround
	{
		get {
			// True during any screen outcome from a collision, that is, any screen skill other
			// than the standing screen.
			return (mCurState == CHARACTER_STATE.STATE_SCREEN)
				&& (mScreenEnum != CharSkillTypeEnum.ScreenStand);
		}
	}
	
	private void ClearScreenParam()
	{
		// Turns screening back on; StateFlow_ScreenStop and StateFlow_ScreenEnd turn it off.
		m_bScreenEnable = true;
        m_fScreenElapsed = 0.0f;
		mScreenElapsedTime = 0.0f;
        mScreenDestCharID = 0;
	}
	
	public void Event_Screen()
	{
		if (!SkillConfig.Screen)
			return;
		// Needs the config switch, the skill check and m_bScreenEnable; only a local character in
		// a normal state on offence with the ball in use starts a standing screen.
		if (!isSkillFitOut(4ul, RalveRix.SkillType.SkillNormal))
			return;
		
		if (!m_bScreenEnable)
		{
			return;
		}
		
		if (isMe)
		{
	        if (CharManager.IsNormalState(mCurState))
			{
				if (m_bCanScreen)
				{
					StateFlow_ScreenStart (CharSkillTypeEnum.ScreenStand, SingletonO<Basketery>.Instance.GetYaw(mVecPos));
					mScreenElapsedTime = 0.0f;
				}
			}
		}
	}
	
	/// <summary>
	/// The standing screen announces itself with ScreenAnimCmd; every other screen skill is an
	/// outcome and sends BeScreenedAnimCmd with a target position and the other character's id. The
	/// rotation is set first so the message carries it.
	/// </summary>
	public void StateFlow_ScreenStart(CharSkillTypeEnum eSkill, float fRotate, ulong destCharID = 0)
	{
		RecvState(CHARACTER_STATE.STATE_SCREEN);
		
		SetMotionRotate(fRotate);
		
		mScreenEnum = eSkill;
		mScreenDestCharID = destCharID;
		if (mScreenEnum == CharSkillTypeEnum.ScreenStand)
		{
			SendState_ScreenAnim();
            if (GameSysManager.isRoleFireAround)
            {
            }
		}
		else
		{
			SendState_BeScreenCmd();
		}
		
		playScreenAnim();
	}
	
	public void SendState_ScreenAnim()
	{
		ScreenAnimCmd data = new ScreenAnimCmd();
		data.charid = mID;
		data.animtype = (int)mScreenEnum;
		data.fRotate = (int)mfRotateAim;
		data.curPos = MatchTinyUtil.SendMsgPos( mVecPos );

		NetClient.Instance.Client_SendCommand<ScreenAnimCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)SceneUserParam.SCREEN_ANIM_CMD, data);
	}
	
	public void SendState_BeScreenCmd()
	{
		BeScreenedAnimCmd data = new BeScreenedAnimCmd();
		data.charid = mID;
		data.animtype = (uint)(int)mScreenEnum;
		data.fRotate = (int)mfRotateAim;
		
		Vector3 vecNewPos = mVecPos;
		// The target is computed from a copy of mVecPos, so curPos and tgtPos differ only when the
		// skill moves the character.
		ExecScreenAction(ref vecNewPos);
		data.curPos = MatchTinyUtil.SendMsgPos( mVecPos );
		data.tgtPos = MatchTinyUtil.SendMsgPos( vecNewPos );
		data.screenedCharID = mScreenDestCharID;
		
        NetClient.Instance.Client_SendCommand<BeScreenedAnimCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)SceneUserParam.BE_SCREENED_ANIM_CMD, data);
	}
	
	// 挡拆动作
	private void ExecScreenAction(ref Vector3 vecNewPos)
	{
		// The standing screen and a successful screen build no curve, so vecNewPos keeps the
		// current position.
		if ((mScreenEnum == CharSkillTypeEnum.ScreenStand)
			|| (mScreenEnum == CharSkillTypeEnum.CollisionScreenSuccess))
		{
			return;
		}

		// If the other character can no longer be found, no curve is set and the target stays the
		// current position.
		Character pChar = CharManager.Instance.getCharacter(mScreenDestCharID);
		if (pChar == null)
			return;
		Vector3 destVecPos = pChar.mVecPos;
		
		Vector3 vecDir = GetVector3(destVecPos, mVecPos);
		
		if (mScreenEnum == CharSkillTypeEnum.CollisionScreenGyrate)
		{
			// The gyrate outcome moves by GOALUNDER_3SECOND along the direction from GetVector3,
			// while the through outcome moves one unit the opposite way.
			vecNewPos += vecDir * GOALUNDER_3SECOND;
		}
		else if (mScreenEnum == CharSkillTypeEnum.CollisionScreenThrough)
		{
			vecNewPos -= vecDir * 1.0f;
		}
		
		setCurveSourcePos((int)mScreenEnum, new Vector3(mVecPos.x, 0, mVecPos.z));
		setCurveEndPos((int)mScreenEnum, vecNewPos);
		setPositionChange();
	}
	
	public void revScreenAnimCmd(ScreenAnimCmd cmd)
	{
		if( isMe )
			return;	//判断是否为自己控制人物

		RecvState(CHARACTER_STATE.STATE_SCREEN);

		mScreenEnum = (CharSkillTypeEnum)cmd.animtype;

		SetMotionRotate(cmd.fRotate);
		SetMotionServerPos(cmd.curPos);

		playScreenAnim();
        if (GameSysManager.isRoleFireAround)
        {
        }
	}

	public void revBeScreenAnimCmd(BeScreenedAnimCmd cmd)
	{
		if( isMe )
			return; //判断是否为自己控制人物
		
		RecvState(CHARACTER_STATE.STATE_SCREEN);

		mScreenEnum = (CharSkillTypeEnum)cmd.animtype;

		SetMotionRotate(cmd.fRotate);
		
		setCurveSourcePos((int)mScreenEnum, new Vector3(mVecPos.x, 0, mVecPos.z));
		setCurveEndPos((int)mScreenEnum, cmd.tgtPos);
		setPositionChange();
		
		playScreenAnim();
	}

	/// <summary>
	/// Applies the screened side of the same command, using the screened fields, and has no isMe
	/// check, so it runs for whichever character the command names as screened.
	/// </summary>
	public void revBeScreenAnimCmd_DestChar(BeScreenedAnimCmd cmd)
    {
		RecvState(CHARACTER_STATE.STATE_SCREEN);

		mScreenEnum = (CharSkillTypeEnum)cmd.screenedAnimtype;

		SetMotionRotate(cmd.screenedfRotate);
		
		setCurveSourcePos((int)mScreenEnum, new Vector3(mVecPos.x, 0, mVecPos.z));
		setCurveEndPos((int)mScreenEnum, cmd.screenedTgtPos);
		setPositionChange();
		
		playScreenAnim();
    }
	
	private void playScreenAnim()
	{
		playSkillAnimation((int)mScreenEnum, 1);
	}
	
	private bool m_bCanScreen
	{
		get {
            return (mFSMPlay == FSM_PLAY.FSM_PLAY_OFFENCE)
                && ((mBallState == BALL_STATE.STATE_USEBALL)
                    || (mBallState == BALL_STATE.STATE_USEBALL_PASS));
		}
	}

	//  挡拆Loop
	public void StateFlow_ScreenLoop()
	{
		playScreenAnim();

		if (isMe)
		{
            // 增加默认动作
            if (mScreenEnum == CharSkillTypeEnum.ScreenStand)
            {
                // Checks are made every half second of frame time rather than every frame: at 60
                // frames per second this is about every 31 frames.
                mScreenElapsedTime += Time.deltaTime;
                
                if (mScreenElapsedTime > 0.5f)
                {
                    mScreenElapsedTime = 0.0f;
                    if (mCharPosState != DirEnum.REGION_GOALUNDER)
                    {
                        Character gcDestChar = CharManager.Instance.getScreenEnemy(0);
                        if (gcDestChar != null)
                        {
                            Vector3 destVecPos = gcDestChar.mVecPos;
                            float fDis = GAGetDistance(destVecPos, mVecPos);
                            // A check happens only outside the region under the goal, for the
                            // first screen enemy, when it is nearer than CanCutInMinDis and this
                            // character is not catching.
                            if (fDis < CanCutInMinDis && !isCatchState )
                            {
                                float fProb = 0.0f;
                                // The defender is knocked down first by chance, then through the
                                // coach skill; failing both, a second, lower chance lets them slip
                                // through, else they go around.
                                PROB_SCREEN_DEF_DOWN(StatStr, gcDestChar.StatStr, out fProb);
                                if (DecideProb(fProb, 0.0f))
                                    StateFlow_ScreenStart(CharSkillTypeEnum.CollisionScreenSuccess, GetYawTracePos(destVecPos), gcDestChar.mID);
                                else if (isCoachSkill(CoachSkill.Skill_Screen_Sucess, fProb))
                                    StateFlow_ScreenStart(CharSkillTypeEnum.CollisionScreenSuccess, GetYawTracePos(destVecPos), gcDestChar.mID);
                                else
                                {
                                    PROB_SCREEN_DEF_ESCAPE(StatStr, gcDestChar.StatStr, out fProb);
                                    if (DecideProb(fProb, 0.0f))
                                        StateFlow_ScreenStart(CharSkillTypeEnum.CollisionScreenThrough, GetYawTracePos(destVecPos), gcDestChar.mID);
                                    else
                                        StateFlow_ScreenStart(CharSkillTypeEnum.CollisionScreenGyrate, GetYawTracePos(destVecPos), gcDestChar.mID);
                                }
                            }
                        }
                    }
                }
                // Once the ball is no longer in use on offence, the standing screen ends, even
                // right after a check.
                if (!m_bCanScreen)
                {
                    StateFlow_ScreenStop();
                }
            }
		}
	}
	
	public void StateFlow_ScreenStop()
	{
		// Only ends a local standing screen; it disables screening until ClearScreenParam and
		// returns to moving or standing according to the keys.
		if (!isMe ||
            mCurStateType != CharSkillTypeEnum.ScreenStand)
            return;

        m_bScreenEnable = false;
		mScreenElapsedTime = 0.0f;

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
	/// Runs for any screen skill and also disables screening, then keeps the animation's final
	/// pose.
	/// </summary>
	public void StateFlow_ScreenEnd()
	{
		m_bScreenEnable  = false;
		mScreenElapsedTime = 0.0f;

		animFinishKeepAct();
	}
	
	public void ClearAvatarRedLightColor()
	{
        if (GameSysManager.isRoleFireAround)
        {
        }
	}
	
	private void PROB_SCREEN_DEF_DOWN(float meStatStr, float enStatStr, out float fProb)
	{
		// Strength difference shifts a base of 99: with 60 against 50, (99 + 10) * 0.3 gives 32.7,
		// which DecideProb then tests.
		fProb = (99 + meStatStr - enStatStr) * 0.3f ;
	}	
	
	private void PROB_SCREEN_DEF_ESCAPE(float meStatStr, float enStatStr, out float fProb)
	{
		// Uses the same difference with a smaller factor: with 60 against 50, (99 + 10) * 0.12
		// gives 13.08.
		fProb = (99 + meStatStr - enStatStr) * 0.12f;
	}

    private bool mIsShootIsInFly
    {
        get
        {
            // True while shooting with any shot that StateShootFake does not report as a fake.
            return mCurState == CHARACTER_STATE.STATE_SHOOT && !StateShootFake(mShootEnum);
        }
    }
}
