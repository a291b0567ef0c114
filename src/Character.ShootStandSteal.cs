/*
 * Drives a player character's shooting, standing, standing collisions, steals and tip-ins. Most
 * actions have a local path and a receive path. The local path sets state, plays animation and
 * sends a command. The receive path replays another player's command from the server. For shots,
 * ExecShootAction computes where the body slides, and SendState_ShootAnim packs that with success
 * and failure ball paths from BasketBall.RandShootLine. revShootBallAnimCmd then rebuilds the ball
 * flight from the indices in the received command. Fields such as mShootEnum, mStandEnum,
 * mStealEnum and fMoveElapsedTime carry state between these calls across frames.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class Character
{
	#region Shoot

	/// <summary>
	/// Builds the body-movement curve for a real shot, from the floor point under the character (y
	/// zeroed) to vecTgtShootPos. Callers seed vecTgtShootPos with mVecPos, so shot types not
	/// listed below end the curve where it starts. Fake shots build no curve and only pin the
	/// motion position to the current spot.
	/// </summary>
	private void ExecShootAction(ref Vector3 vecTgtShootPos)
	{
		if (!StateShootFake(mShootEnum))
		{
			var vecStartPos = mVecPos;
			vecStartPos.y = 0;

			// vecDir is normalised, so each multiplier below is a distance in world units. For
			// example, ShootSuperFar ends 4.5 units from mVecPos along vecDir.
			var vecDir = GetVector3(mVecPos, mRimPos);
			vecDir.Normalize();

			if (mShootEnum == Cmd.CharSkillTypeEnum.ShootSuperFar)
			{
				vecTgtShootPos = mVecPos + vecDir * 4.5f;
			}
			else if (mShootEnum == Cmd.CharSkillTypeEnum.ShootCloseUp)
			{
				vecTgtShootPos = mVecPos + vecDir * 1.0f;
			}
			else if (mShootEnum == Cmd.CharSkillTypeEnum.ShootObstruct)
			{
				vecTgtShootPos = mVecPos + vecDir * GOALUNDER_3SECOND;
			}
			else if (mShootEnum == Cmd.CharSkillTypeEnum.ShootMidFadeway || mShootEnum == Cmd.CharSkillTypeEnum.Shoot3PTFadeway)
			{
				// Fadeaways subtract vecDir, moving 2.0 units the opposite way from the other
				// rim-relative cases.
				vecTgtShootPos = mVecPos - vecDir * (2.0f);
			}
			else if (mShootEnum == Cmd.CharSkillTypeEnum.ShootNegativeNearLeft)
			{
				// The Negative cases use fixed world offsets that ignore the rim direction. Near
				// variants shift ±0.8 on x, middle variants ±2.0 on x, and all shift −1 on z.
				vecTgtShootPos = mVecPos + new Vector3(-0.8f, 0.0f, -1.0f);
			}
			else if (mShootEnum == Cmd.CharSkillTypeEnum.ShootNegativeNearRight)
			{
				vecTgtShootPos = mVecPos + new Vector3(0.8f, 0.0f, -1.0f);
			}
			else if (mShootEnum == Cmd.CharSkillTypeEnum.ShootNegativeMiddleLeft)
			{
				vecTgtShootPos = mVecPos + new Vector3(-2.0f, 0, -1.0f);
			}
			else if (mShootEnum == Cmd.CharSkillTypeEnum.ShootNegativeMiddleRight)
			{
				vecTgtShootPos = mVecPos + new Vector3(2.0f, 0, -1.0f);
			}
            else if (mShootEnum == Cmd.CharSkillTypeEnum.ShootFakeAroundNearLeft)
            {               
                var shootDis = 0.0f;
                // GetLineVector3 returns a direction and writes the distance into shootDis through
                // ref. That distance is scaled to 0.8·d − 0.3, so d = 3 gives a 2.1 step. The step
                // is added to the seed vecTgtShootPos, not recomputed from mVecPos.
                var fakeDir = GetLineVector3(mRimPos, fakeAroundSrcPos, ref shootDis);
                shootDis = 0.8f * shootDis - 0.3f;
                vecTgtShootPos = vecTgtShootPos + fakeDir * shootDis;
            }
            else if (mShootEnum == Cmd.CharSkillTypeEnum.ShootFakeAroundNearRight)
            {
                var shootDis = 0.0f;
                var fakeDir = GetLineVector3(mRimPos, fakeAroundSrcPos, ref shootDis);
                shootDis = 0.8f * shootDis - 0.3f;

                // Crossing with world up gives a horizontal vector perpendicular to fakeDir. The
                // Right variant adds a 0.4 sideways step before the forward step.
                var fakeDir2 = Vector3.Cross(fakeDir, Vector3.up);
                fakeDir2.Normalize();

                vecTgtShootPos = vecTgtShootPos + fakeDir2 * 0.4f;
                vecTgtShootPos = vecTgtShootPos + fakeDir * shootDis;
            }
            else if (mShootEnum == Cmd.CharSkillTypeEnum.ShootFakeAroundFarLeft)
            {
                // The far variants use a unit direction with no distance scaling. Left steps 1.0
                // against the perpendicular and 0.4 along fakeDir, while Right steps 0.3 along the
                // perpendicular and 1.0 along fakeDir.
                var fakeDir = GetVector3(fakeAroundSrcPos, mRimPos);
                fakeDir.Normalize();
                var fakeDir2 = Vector3.Cross(fakeDir, Vector3.up);
                fakeDir2.Normalize();
                vecTgtShootPos = vecTgtShootPos - fakeDir2 * 1.0f;
                vecTgtShootPos = vecTgtShootPos + fakeDir * 0.4f;
            }
            else if (mShootEnum == Cmd.CharSkillTypeEnum.ShootFakeAroundFarRight)
            {
                var fakeDir = GetVector3(fakeAroundSrcPos, mRimPos);
                fakeDir.Normalize();
                var fakeDir2 = Vector3.Cross(fakeDir, Vector3.up);
                fakeDir2.Normalize();
                vecTgtShootPos = vecTgtShootPos + fakeDir2 * 0.3f;
                vecTgtShootPos = vecTgtShootPos + fakeDir * 1.0f;
            }
            else if (mShootEnum == Cmd.CharSkillTypeEnum.AlleyoopShoot)
            {
                vecTgtShootPos = mVecPos + vecDir * 0.3f;
            }

			// The curve is keyed by the shot type's integer value, the same key playShootAnim uses
			// for the animation.
			setCurveSourcePos((int)mShootEnum, vecStartPos);
			setCurveEndPos((int)mShootEnum, vecTgtShootPos);
			setPositionChange();

			// Restarts the shot timer at zero for this new curve.
			m_fShootElapsedTime = 0;
		}
		else
		{
			SetMotionPos(mVecPos, true);
		}
	}

    public bool IsFakeShoot
    {
        get
        {
            return StateShootFake(mShootEnum);
        }
    }

	/// <summary>
	/// Rotation runs first, then the target is computed from the current position. Only real shots
	/// roll ball paths. Both a success and a failure path go into the command, and the result field
	/// in the received ShootBallAnimCmd later decides which one is replayed.
	/// </summary>
	public void SendState_ShootAnim()
	{
        ExecShootRotate();

		var vecShootPos = mVecPos;
		ExecShootAction(ref vecShootPos);

        var cmdShootAnim = new Cmd.ShootBallAnimCmd();
		cmdShootAnim.charid = mID;
		cmdShootAnim.shoottype = (int)mShootEnum;
		cmdShootAnim.shootSet = mShootSet;
		// The aim rotation is truncated to a whole number of degrees for the message.
		cmdShootAnim.fRotate = (int)mfRotateAim;
		cmdShootAnim.bAnyDunk = m_bAnyDunk;
		cmdShootAnim.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
		cmdShootAnim.tgtPos = MatchTinyUtil.SendMsgPos(vecShootPos);

        if (!StateShootFake(mShootEnum))
        {
            mSendShootParam = new PathShootParam();
            mSendShootParam.mShootType = ShootTypeMode.Normal;
            mSendShootParam.iSector = iSector;
            mSendShootParam.mShootPointDis = mRimDistance;
            mSendShootParam.mCharSourcePos = mVecPos;
            SingletonO<BasketBall>.Instance.RandShootLine(ref mSendShootParam);

            // Packs two values into one int as index + sector·100. For example, sector 3 and index
            // 7 give 307, and revShootBallAnimCmd splits it back with /100 and %100. This only
            // round-trips while the index stays below 100.
            cmdShootAnim.succIndex = mSendShootParam.succIndex + mSendShootParam.iSector * 100;
            // Converts seconds to whole milliseconds, truncating. A fly time of 1.2345 s is sent
            // as 1234.
            cmdShootAnim.succTime = (int)(mSendShootParam.succFlyTime * 1000);
            cmdShootAnim.succEndPos = MatchTinyUtil.SendMsgPos(mSendShootParam.succEndPos);
            cmdShootAnim.succEndVec = MatchTinyUtil.SendMsgPos(mSendShootParam.succEndVec);

            cmdShootAnim.failIndex = mSendShootParam.failIndex + mSendShootParam.iSector * 100;
            cmdShootAnim.failTime = (int)(mSendShootParam.failFlyTime * 1000);
            cmdShootAnim.failEndPos = MatchTinyUtil.SendMsgPos(mSendShootParam.failEndPos);
            cmdShootAnim.failEndVec = MatchTinyUtil.SendMsgPos(mSendShootParam.failEndVec);

        }

		SingletonO<NetClient>.Instance.Client_SendCommand(
			(byte)Cmd.Command.SCENE_USER_PROTOCMD,
			(byte)Cmd.SceneUserParam.SHOOT_BALL_ANIM_CMD, cmdShootAnim);

		// Cleared after sending, so the flag applies only to this one shot command.
		m_bAnyDunk = false;
        showTextTips();

	}
    /// <summary>
    /// Shows at most one shot hint, and only for the local player. The else-if order means an
    /// obstruct shot or a jump shot never reaches the long-range check. The obstruct branch looks
    /// up whatever guideType currently holds. The other two branches first set guideType to 141 or
    /// 142, and that value stays for later obstruct lookups.
    /// </summary>
    private void showTextTips()
    {
        DebugLog.LogLXX("投篮:"+mShootSet +"  距篮筐:" + mRimDistance);
        if(isMe && mShootSet == Cmd.ShootSet.SHOOT_OBSTRUCT)
        {
            LanguageBase tempLanguage = TableMgrSys.Instance.GetLanguageBase(guideType);
            if (tempLanguage != null)
            {
                DebugLog.LogLXX("投篮失败:" + tempLanguage.ZH);
                SingletonO<MatchTips>.Instance.ShowMatchSpriteTips(tempLanguage.ZH, MatchTips.showTime);
            }
        }
        else if(isMe && mShootSet == Cmd.ShootSet.SHOOT_JUMPSHOOT)
        {
            //看是否有卡位
            Character nearestEnemy = GetClosedObstructor(this,1.5f);

            if (nearestEnemy != null)
            {
               // A hint is shown only when the nearest obstructor within 1.5 units is classified
               // as in front relative to mVecDir.
               DirEnum dirEnum = WhereLocate(nearestEnemy.mVecPos, mVecDir);

                if (dirEnum == DirEnum.DIR_FRONT)
                {
                    guideType = 141;
                    LanguageBase tempLanguage = TableMgrSys.Instance.GetLanguageBase(guideType);
                    if (tempLanguage != null)
                    {
                        DebugLog.LogLXX("投篮失败:" + tempLanguage.ZH);
                        SingletonO<MatchTips>.Instance.ShowMatchSpriteTips(tempLanguage.ZH, MatchTips.showTime);
                    }
                }
            }
        }
        else if (isMe&&mRimDistance > 7.6)
        {
            guideType = 142;
            LanguageBase tempLanguage = TableMgrSys.Instance.GetLanguageBase(guideType);
            if (tempLanguage != null)
            {
                DebugLog.LogLXX("投篮失败:" + tempLanguage.ZH);
                SingletonO<MatchTips>.Instance.ShowMatchSpriteTips(tempLanguage.ZH, MatchTips.showTime);
            }
        }
      
    }
	/// <summary>
	/// Runs for every character, the local one included. It records the shooter and an unscaled
	/// timestamp on CharManager, and sets goalInPlayer to the shooter on a make (result 1) or to 0
	/// on a miss.
	/// </summary>
	public void revShootBallAnimCmd(Cmd.ShootBallAnimCmd cmd)
	{
		CharManager.shootCharid = cmd.charid;
        CharManager.shootTime = Time.unscaledTime;
        ShootResult = cmd.result == 1;
        if (ShootResult)
        {
            SingletonO<CharManager>.Instance.goalInPlayer = cmd.charid;
        }
        else
        {
            SingletonO<CharManager>.Instance.goalInPlayer = 0;
        }

        // The local character built its curve in ExecShootAction when sending, so only other
        // characters replay state, curve, rotation and animation here.
        if (isMe)
        {

        }
        else
        {
            RecvState(Cmd.CHARACTER_STATE.STATE_SHOOT);
            mShootEnum = (Cmd.CharSkillTypeEnum)cmd.shoottype;

            if (!StateShootFake(mShootEnum))
            {
                var vecStartPos = mVecPos;
                vecStartPos.y = 0;
                // Remote characters use the sender's target instead of recomputing it, so both
                // clients slide to the same point.
                var vecTgtShootPos = MatchTinyUtil.ReceiveServerVec(cmd.tgtPos);

                setCurveSourcePos((int)mShootEnum, vecStartPos);
                setCurveEndPos((int)mShootEnum, vecTgtShootPos);
                setPositionChange();

                m_fShootElapsedTime = 0;
            }
            else
            {
                SetMotionServerPos(cmd.tgtPos, false);
            }

            SetMotionRotate(cmd.fRotate, false);
            playShootAnim();
        }

        // Reads the type from the command rather than mShootEnum, because for the local character
        // mShootEnum is not reassigned in this method.
        if (!StateShootFake((Cmd.CharSkillTypeEnum)cmd.shoottype))
        {
            var shootParam = new PathShootParam();
            shootParam.mShootType = ShootTypeMode.Normal;
            shootParam.bResultGoal = ShootResult;
            ShootSolution shootSolution = null;
            if (ShootResult)
            {
                // Splits the packed index: /100 selects the solution, %100 the entry. For example,
                // 307 gives solution 3, entry 7.
                shootSolution = ShootCurveManager.Instance.GetSolution(cmd.succIndex / 100);
                shootParam.mShootData
                    = shootSolution.succShootList[cmd.succIndex % 100];
            }
            else
            {
                shootSolution = ShootCurveManager.Instance.GetSolution(cmd.failIndex / 100);
                shootParam.mShootData = shootSolution.failShootList[cmd.failIndex % 100];
            }
            shootParam.mShootPointDis = mRimDistance;
            // The ball path starts from the sender's reported position, not this client's mVecPos.
            shootParam.mCharSourcePos = MatchTinyUtil.ReceiveServerVec(cmd.curPos);

            SingletonO<BasketBall>.Instance.setShootParam(shootParam);
        }

        playCVSound();
    }

    /// <summary>
    /// Only the hook shot and the two fadeaway types raise a voice event; every other shot type
    /// raises none.
    /// </summary>
    private void playCVSound()
    {
        switch (mShootEnum)
        {
            case Cmd.CharSkillTypeEnum.ShootHook:
                CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEvent.CGameEventId.ME_PlayCV_Easy));
                break;
                case Cmd.CharSkillTypeEnum.ShootMidFadeway:
                CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEvent.CGameEventId.ME_PlayCV_Careful));
                break;
                case Cmd.CharSkillTypeEnum.Shoot3PTFadeway:
                CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEvent.CGameEventId.ME_PlayCV_Careful));
                break;
        }
    }

    /// <summary>
    /// Acts only on free shots. The trail UI needs all three of: the PRO_SG profession, a
    /// three-pointer after a drive-in, and the 3-point region. The head tip needs a character UI.
    /// </summary>
    public void revFreeShootCmd(Cmd.FreeShootLogCmd cmd)
    {
        if (cmd.isfree)
        {
            if (mProfession == Cmd.UserProfession.PRO_SG && Is3PointShootAfterDirveIn && mCharPosState == DirEnum.REGION_3POINT)
            {
                CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEvent.CGameEventId.Skill_UIShowTrail, BasketballTrailType.BackDirbble_SG));
            }

            if (mCharUI != null)
            {
                PlayCharHeadTipEffect(HeadTip.FreeSpace);
            }
        }
    }
	private void playShootAnim()
	{
		playSkillAnimation((int)mShootEnum, 1.0f, false);
	}

	#endregion

	#region StaticFunctions

    /// <summary>
    /// Same fake-type list as the overload below, but also requires m_eShootState to be
    /// STATE_SHOOT, and it reads m_eShootStateType instead of a passed type.
    /// </summary>
    private bool StateShootFake()
    {
        if (m_eShootState == Cmd.CHARACTER_STATE.STATE_SHOOT)
        {
            if (m_eShootStateType == Cmd.CharSkillTypeEnum.ShootNormalFake
               || m_eShootStateType == Cmd.CharSkillTypeEnum.ShootNearFake
                || m_eShootStateType == Cmd.CharSkillTypeEnum.ShootKobeBack3PointFake
                    || m_eShootStateType == Cmd.CharSkillTypeEnum.ShootNormal3PointFake)
            {
                return true;
            }
        }
        return false;
    }

    private bool StateShootFake(Cmd.CharSkillTypeEnum skillType)
    {
        if (skillType == Cmd.CharSkillTypeEnum.ShootNormalFake
               || skillType == Cmd.CharSkillTypeEnum.ShootNearFake
                || skillType == Cmd.CharSkillTypeEnum.ShootKobeBack3PointFake
                    || skillType == Cmd.CharSkillTypeEnum.ShootNormal3PointFake)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Picks the three-point fadeaway inside REGION_3POINT and the mid-range fadeaway everywhere
    /// else.
    /// </summary>
    private Cmd.CharSkillTypeEnum GetFadewayShootType()
	{
		var eShootEnum = (mCharPosState == DirEnum.REGION_3POINT)
			? Cmd.CharSkillTypeEnum.Shoot3PTFadeway : Cmd.CharSkillTypeEnum.ShootMidFadeway;

		return eShootEnum;
	}

	/// <summary>
	/// The chosen type feeds ExecShootAction's fixed offsets, where a left post gives the −x near
	/// offset.
	/// </summary>
	private Cmd.CharSkillTypeEnum GetBehindShootType()
	{
		var eShootEnum = (IsLocatePostLeft() ?
			Cmd.CharSkillTypeEnum.ShootNegativeNearLeft : Cmd.CharSkillTypeEnum.ShootNegativeNearRight);

		return eShootEnum;
	}

	/// <summary>
	/// The middle variants get ExecShootAction's larger ±2.0 x offset.
	/// </summary>
	private Cmd.CharSkillTypeEnum GetMovingJumpShootType()
	{
		var eShootType = (IsLocatePostLeft()
			? Cmd.CharSkillTypeEnum.ShootNegativeMiddleLeft
			: Cmd.CharSkillTypeEnum.ShootNegativeMiddleRight);

		return eShootType;

	}

	/// <summary>
	/// Returns 0 for null. If the other character is in STATE_FACEUP, it returns 1.3 times this
	/// character's own cylinder size, otherwise that size. For example, a size of 0.5 gives 0.65
	/// against a face-up character.
	/// </summary>
	private float GetObstructDis(Character character)
	{
		if (character == null)
		{
			return 0.0f;
		}

		if (character.mCurState == Cmd.CHARACTER_STATE.STATE_FACEUP)
		{
			return (1.3f * mfCylinderSize);
		}

		return mfCylinderSize;
	}

	/// <summary>
	/// Linear in the jump stat: statJump 50 gives 50·0.027 + 2.5 = 3.85. With isCanAfterDirveIn the
	/// result is floored at 4.5, so 3.85 becomes 4.5, while statJump 80 (4.66) stays as is.
	/// </summary>
	private float LENGTH_POST_LAYUP(float statJump, bool isCanAfterDirveIn = false)
	{
		var fLayUpDis = (statJump * 0.027f + 2.5f);

		return (isCanAfterDirveIn) ? (fLayUpDis > 4.5f ? fLayUpDis : 4.5f) : fLayUpDis;
	}

	/// <summary>
	/// Unclamped linear formula. For example, height 200 and jump 10 give (11)·0.42 + 0.38 = 5.0.
	/// Totals well below 199 give negative values.
	/// </summary>
	private void DUNK_PROB(float height, float statJump, out float fProb)
	{
		fProb = (height + statJump - 199f) * 0.42f + 0.38f;
	}

	/// <summary>
	/// Same offset with a steeper slope and base. Height 200 and jump 10 give 11·0.75 + 6.75 =
	/// 15.0.
	/// </summary>
	private void DUNK_PROB_NO_CHAR(float height, float statJump, out float fProb)
	{
		fProb = (height + statJump - 199f) * 0.75f + 6.75f;
	}

	#endregion

	#region Stand

	/// <summary>
	/// A zero timer lets the next stand loop accept movement keys, since one decrement makes it
	/// negative.
	/// </summary>
	private void ClearStandParam()
	{
		fMoveElapsedTime = 0;
		m_bBeginRotate = false;
	}

	/// <summary>
	/// Per-frame stand update. The defence rotation runs before checkStandEnum, so a StandGyrate
	/// set there is kept (it is one of the preserved types) and played in the same frame.
	/// </summary>
	public void StateFlow_StandLoop()
	{
		m_bBeginRotate = false;

		if (mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE)
		{
			excRotateToHoldPlayer();
		}

		checkStandEnum();
		playStandAnim();

		// fMoveElapsedTime works as a movement cooldown. After ResetMoveElapsedTime() it holds
		// 0.5, so movement keys are ignored for half a second of stand loops. Setting it to
		// float.MaxValue before leaving stops a second trigger until someone resets it.
		fMoveElapsedTime -= Time.deltaTime;
		if (fMoveElapsedTime < 0
			&& IsMoveKeyDown() && isCanGetKey)
		{
			ResetMoveElapsedTime(float.MaxValue);

			revToMoveState();
		}

	}

	/// <summary>
	/// Normalises mStandEnum to what the ball state allows. With the ball, the both-hands, protect
	/// and push-collision stances are kept, and anything else becomes the stance for the dribbling
	/// hand. Without the ball, kick, push and gyrate are kept. The rest become StandDefence in
	/// defence or unknown play (or while rotating) and StandNone otherwise.
	/// </summary>
	private void checkStandEnum()
	{
		if (hasBall)
		{
			if (mStandEnum == Cmd.CharSkillTypeEnum.StandBoth
				|| mStandEnum == Cmd.CharSkillTypeEnum.StandProtect
				|| mStandEnum == Cmd.CharSkillTypeEnum.CollisionHasBallPushLeft
				|| mStandEnum == Cmd.CharSkillTypeEnum.CollisionHasBallPushRight)
			{

			}
			else
			{
				if (m_eHandIndex == HandIndex.HAND_RIGHT)
				{
					mStandEnum = Cmd.CharSkillTypeEnum.StandRight;
				}
				else
				{
					mStandEnum = Cmd.CharSkillTypeEnum.StandLeft;
				}
			}

		}
		else
		{
			if (mStandEnum == Cmd.CharSkillTypeEnum.CollisionStandKick
				|| mStandEnum == Cmd.CharSkillTypeEnum.CollisionStandPush
				|| mStandEnum == Cmd.CharSkillTypeEnum.StandGyrate)
			{

			}
			else
			{
				if (mStandEnum == Cmd.CharSkillTypeEnum.StandBoth
					|| mStandEnum == Cmd.CharSkillTypeEnum.StandProtect)
				{
					if ((mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE)
						|| (mFSMPlay == FSM_PLAY.FSM_PLAY_UNKNOWN))
					{
						mStandEnum = Cmd.CharSkillTypeEnum.StandDefence;
					}
					else
					{
						mStandEnum = Cmd.CharSkillTypeEnum.StandNone;
					}
				}
				else
				{
					if (m_bBeginRotate)
					{
						mStandEnum = Cmd.CharSkillTypeEnum.StandDefence;
					}
					else
					{
						if ((mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE)
							|| (mFSMPlay == FSM_PLAY.FSM_PLAY_UNKNOWN))
						{
							mStandEnum = Cmd.CharSkillTypeEnum.StandDefence;
						}
						else
						{
							mStandEnum = Cmd.CharSkillTypeEnum.StandNone;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// While the game waits in the three-second state, stand restarts instead of finishing. A held
	/// move key asks for StandGyrate, which checkStandEnum replaces with a hand stance if the
	/// character has the ball.
	/// </summary>
	public void StateFlow_StandEnd()
	{
        if (MatchSys.Instance.isIn3secondWaiting)
		{
			if (IsMoveKeyDown())
			{
				revToStandState(Cmd.CharSkillTypeEnum.StandGyrate);
			}
			else
			{
				revToStandState();
			}
		}
		else
		{
			animFinishKeepAct();
		}
	}

	/// <summary>
	/// The stance depends on the state being left, so this must run while mCurState still holds it.
	/// The overload changes the state only after these checks. Catch-type states are checked first
	/// and win over protect states.
	/// </summary>
	public void revToStandState()
	{
        if (CatchBallStandBoth)
        {
            revToStandState(Cmd.CharSkillTypeEnum.StandBoth);
        }
        else if (CatchBallStandProtect)
        {
            revToStandState(Cmd.CharSkillTypeEnum.StandProtect);
        }
        else
        {
            revToStandState(Cmd.CharSkillTypeEnum.StandNone);
        }
	}

    private bool CatchBallStandProtect
    {
        get
        {
            // A pass-in counts unless it was a failed catch. A rebound counts only when the ball
            // was secured.
            return (mCurState == Cmd.CHARACTER_STATE.STATE_PASSIN && mCurStateType != Cmd.CharSkillTypeEnum.CatchPassFail)
                || mCurState == Cmd.CHARACTER_STATE.STATE_STEALIN
                || (mCurState == Cmd.CHARACTER_STATE.STATE_REBOUND && hasBall);
        }
    }

    private bool CatchBallStandBoth
    {
        get
        {
            return (mCurState == Cmd.CHARACTER_STATE.STATE_BACKDOWN && mCurStateType == Cmd.CharSkillTypeEnum.StandBothLiftBall)
                || (mCurState == Cmd.CHARACTER_STATE.STATE_FAKEAROUND && mCurStateType == Cmd.CharSkillTypeEnum.StandBothLiftBall)
                || (mCurState == Cmd.CHARACTER_STATE.STATE_CATCH);
        }
    }

	/// <summary>
	/// The order matters. The requested stance is normalised first, and the rotation snaps to a
	/// cardinal angle only when coming from a state other than stand or cut-in. Then the state is
	/// entered, the character is grounded, the stop is reported and the animation played.
	/// </summary>
	public void revToStandState(Cmd.CharSkillTypeEnum stateEnum)
	{
		mStandEnum = stateEnum;
		checkStandEnum();

		if (mCurState != Cmd.CHARACTER_STATE.STATE_STAND
            && mCurState != Cmd.CHARACTER_STATE.STATE_CUTIN)
		{
			RotateToStandard();
		}

		RecvState(Cmd.CHARACTER_STATE.STATE_STAND);

        MoveToGround();
		SendState_Stand();
		playStandAnim();
	}

	/// <summary>
	/// The local player's own stop is already applied, so only other characters replay position,
	/// rotation and stance.
	/// </summary>
	public void revStartStandCmd(Cmd.StopMoveUserCmd cmd)
	{
		if (isMe)
		{
			return;
		}

		SetMotionPos(MatchTinyUtil.ReceiveServerVec(cmd.tpos), false);
		SetMotionRotate(cmd.rotate, false);
		revToStandState((Cmd.CharSkillTypeEnum)cmd.statetype);
	}

	/// <summary>
	/// Sends the aimed position mVecPosAim, not mVecPos. The position goes through the reused
	/// tempStopMoveCmdMsgPos buffer.
	/// </summary>
	public void SendState_Stand()
	{
		if (isMe)
		{
			var cmd = new Cmd.StopMoveUserCmd();
			cmd.charid = mID;
			cmd.statetype = (int)mStandEnum;
			cmd.rotate = (int)mfRotateAim;
			cmd.tpos = MatchTinyUtil.ConvertToMsgPos(mVecPosAim, ref tempStopMoveCmdMsgPos);

			SingletonO<NetClient>.Instance.Client_SendCommand(
				(byte)Cmd.Command.SCENE_USER_PROTOCMD,
				(byte)Cmd.SceneUserParam.STOP_MOVE_USER_CMD, cmd);
		}
	}

	public void playStandAnim()
	{
        ProfilerSample.BeginSample("playStandAnim");
		playSkillAnimation((int)mStandEnum, 1.0f, false);
        ProfilerSample.EndSample();
	}

	/// <summary>
	/// Snaps the aim yaw to the nearest cardinal angle. [315,360) and below 45 map to 0; [45,
	/// fBackwardAngle) maps to 90; [fBackwardAngle, 225) maps to 180; [225, 315) maps to 270. For
	/// example, 340 snaps to 0 and 250 to 270.
	/// </summary>
	private void RotateToStandard()
	{
		float _rotate = mfRotateAim;

		if (_rotate >= (360 - 45) || _rotate < 45)
		{
			SetMotionRotate(0, false);
		}
		else if (_rotate >= 45 && _rotate < fBackwardAngle)
		{
			SetMotionRotate(90, false);
		}
		else if (_rotate >= fBackwardAngle && _rotate < (360 - 135))
		{
			SetMotionRotate(180, false);
		}
		else if (_rotate >= (360 - 135) && _rotate < (360 - 45))
		{
			SetMotionRotate(270, false);
		}
	}

    /// <summary>
    /// Ball holders never turn here. A defender faces the nearest enemy within 2.0 units, or else
    /// the enemy with the ball. Only a yaw gap above 30 degrees snaps the rotation and switches the
    /// stance to StandGyrate.
    /// </summary>
    private void excRotateToHoldPlayer()
    {
        if (hasBall)
        {
            return;
        }
        Character desMan = SingletonO<CharManager>.Instance.getNearestEnemy(mID,2.0f);

        if (desMan == null)
        {
            desMan =  SingletonO<CharManager>.Instance.getHaveBallEnemy(mID);
        }

        if (desMan == null)
        {
            return;
        }

        float angle = GetYawTracePos(desMan.mVecPos);

        if (Mathf.Abs(mfRotate - angle) > 30.0f)
        {
            SetMotionRotate(angle, false);
            mStandEnum = Cmd.CharSkillTypeEnum.StandGyrate;
        }
    }

	/// <summary>
	/// The default of 0.5 seconds is the cooldown before a move key can leave the stand state.
	/// </summary>
	public void ResetMoveElapsedTime(float time = 0.5f)
	{
		fMoveElapsedTime = time;
	}

	#endregion

	#region Collision
	/// <summary>
	/// Only the local defender checks this. vecDir points horizontally from each other character to
	/// this one. Anyone within 1 unit who is laying up (unless that layup is ignored), shooting
	/// ShootObstruct or doing BackDownMove pushes this character 1 unit away. A teammate in
	/// BackDownStopLose pushes it two cylinder sizes away.
	/// </summary>
	public void Collision_Stand(float fTimeDelta)
	{
		if (!isMe)
		{
			return;
		}

		if (mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE)
		{
			Vector3 vecPos = Vector3.zero;
			Vector3 vecDir = Vector3.zero;
			float fDis = 0.0f;

			List<Character> listCharacters = SingletonO<CharManager>.Instance.getListCharacters();
			for (int i = 0; i < listCharacters.Count; i++)
			{
				var character = listCharacters[i];

				if (mID == character.mID)
				{
					continue;
				}

				var eState = character.mCurState;
				var eStateType = character.mCurStateType;

				vecPos = character.mVecPos;
				vecDir = (mVecPos - vecPos);
				vecDir.y = 0;
				fDis = vecDir.magnitude;
				vecDir.Normalize();


				if (fDis < 1f)
				{
					if (eState == Cmd.CHARACTER_STATE.STATE_LAYUP && !isIgnoreLayupCollision(eStateType)
						|| eState == Cmd.CHARACTER_STATE.STATE_SHOOT && eStateType == Cmd.CharSkillTypeEnum.ShootObstruct)
					{
						// 2·0.5 gives a fixed 1.0 unit push along vecDir.
						var vecTargetPos = mVecPos + vecDir * (2 * 0.5f);
						StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionBackDownInfor,
							MatchTinyUtil.ConvertToMsgPos(vecTargetPos, ref tempCollisionCmdMsgPos));
					}
					else if (eState == Cmd.CHARACTER_STATE.STATE_BACKDOWN)
					{
						if (eStateType == Cmd.CharSkillTypeEnum.BackDownMove)
						{
							var vecTargetPos = mVecPos + vecDir * (2 * 0.5f);
							StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionBackDownInfor,
								MatchTinyUtil.ConvertToMsgPos(vecTargetPos, ref tempCollisionCmdMsgPos));
						}
						else if (eStateType == Cmd.CharSkillTypeEnum.BackDownStopLose && character.mTeamID == mTeamID)
						{
							// This push scales with this character's cylinder size, unlike the
							// fixed 1.0 push above.
							var vecTargetPos = mVecPos + vecDir * (2 * mfCylinderSize);
							StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionBackDownInfor,
								MatchTinyUtil.ConvertToMsgPos(vecTargetPos, ref tempCollisionCmdMsgPos));
						}
					}
				}
			}
		}
	}


	#endregion

	#region Steal

	/// <summary>
	/// Steals are allowed only on defence, and only while mBallState is one of the two use-ball
	/// states.
	/// </summary>
	private bool m_bCanSteal
	{
		get
		{

			return (mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE &&
				(mBallState == BALL_STATE.STATE_USEBALL
				|| mBallState == BALL_STATE.STATE_USEBALL_PASS));
		}
	}

	/// <summary>
	/// Beyond the config switch and m_bCanSteal, the character must be in a normal state, or in
	/// face-up that is not one of the two speed moves.
	/// </summary>
	public void Event_Steal(int nKeyCode)
	{
        if (!SkillConfig.Steal)
        {
            return;
        }

		if (isMe && m_bCanSteal)
		{
			if (CharManager.IsNormalState(mCurState) 
                || (mCurState == Cmd.CHARACTER_STATE.STATE_FACEUP 
                && mCurStateType != Cmd.CharSkillTypeEnum.FaceUpSpeedMoveLeft 
                && mCurStateType != Cmd.CharSkillTypeEnum.FaceUpSpeedMoveRight))
			{
				SendState_StealInAnim();
			}
		}
	}

	public void StateFlow_StealInLoop()
	{
		playStealInAnim();
	}

	/// <summary>
	/// Picks a random steal skill and scales the animation by StatSteal·0.007 + 0.67, so a stat of
	/// 50 plays at 1.02 speed and a stat of 0 at 0.67. The ratio is set before the animation plays,
	/// and it is not sent; receivers recompute it from their own StatSteal.
	/// </summary>
	public void SendState_StealInAnim()
	{
		mStealEnum = UISkill_Fancy_1.GetGameSkill(1, RalveRix.SkillType.SkillRandom, true);
		RecvState(Cmd.CHARACTER_STATE.STATE_STEALIN);
		m_fAniRatioSteal = (StatSteal * 0.007f + 0.67f);
		playStealInAnim();

		var cmdStealInAnim = new Cmd.StealInAnimCmd();
		cmdStealInAnim.charid = mID;
		cmdStealInAnim.animtype = (int)mStealEnum;
		cmdStealInAnim.curPos = MatchTinyUtil.SendMsgPos(mVecPos);

		SingletonO<NetClient>.Instance.Client_SendCommand(
			(byte)Cmd.Command.SCENE_USER_PROTOCMD,
			(byte)Cmd.SceneUserParam.STEAL_IN_ANIM_CMD, cmdStealInAnim);
	}
	/// <summary>
	/// Other characters replay the steal attempt. Every receiver records the stealer's id when that
	/// character is known, and the local player also sees any guide text id above 0.
	/// </summary>
	public void revStealInAnimCmd(Cmd.StealInAnimCmd cmd)
	{

		if (isMe)
		{
		}
		else
		{
			RecvState(Cmd.CHARACTER_STATE.STATE_STEALIN);
			mStealEnum = (Cmd.CharSkillTypeEnum)cmd.animtype;
			m_fAniRatioSteal = (StatSteal * 0.007f + 0.67f);

			SetMotionServerPos(cmd.curPos, false);

			playStealInAnim();
		}

		var character = SingletonO<CharManager>.Instance.getCharacter(cmd.charid);

		if (character != null)
		{
			SingletonO<CharManager>.Instance.stealCharID = cmd.charid;
		}

		if (isMe && cmd.guidetext > 0)
		{
			LanguageBase tempLanguage = TableMgrSys.Instance.GetLanguageBase((int)cmd.guidetext);
			if (tempLanguage != null)
			{
				SingletonO<MatchTips>.Instance.ShowMatchSpriteTips(tempLanguage.ZH, MatchTips.showTime);
			}
		}
	}
	private void playStealInAnim()
	{
		playSkillAnimation((int)mStealEnum, m_fAniRatioSteal, false);
	}

	/// <summary>
	/// Applied to every character. StealOutNormal slides along a curve to the target, and other
	/// types jump straight there. The head-tip sprite goes to the character recorded in stealCharID
	/// by revStealInAnimCmd.
	/// </summary>
	public void revStealOutInfoCmd(Cmd.StealOutActionCmd cmd)
	{
		RecvState(Cmd.CHARACTER_STATE.STATE_STEALOUT);
		mStealOutEnum = (Cmd.CharSkillTypeEnum)cmd.animType;
		SetMotionRotate(cmd.fRotate, false);

		if (mStealOutEnum == Cmd.CharSkillTypeEnum.StealOutNormal)
		{
			var vecSourcePos = mVecPos;
			vecSourcePos.y = 0;

			setCurveSourcePos((int)mStealOutEnum, vecSourcePos);
			setCurveEndPos((int)mStealOutEnum, cmd.tgtPos);
			setPositionChange();
		}
		else
		{
			SetMotionServerPos(cmd.tgtPos, false);
		}

		playSkillAnimation((int)mStealOutEnum, 1.0f, false);

        CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEvent.CGameEventId.StealAnim_End));

        Character character = SingletonO<CharManager>.Instance.getCharacter(SingletonO<CharManager>.Instance.stealCharID);
        if (character != null)
        {
            character.StartTweenSprite((int)RalveRix.ConstEX.ID.StealHeadTip, 1);
        }
	}

	public void StateFlow_StealOutLoop()
	{
		playSkillAnimation((int)mStealOutEnum, 1.0f, false);
	}

	public void StateFlow_StealOutEnd()
	{
		animFinishKeepAct();
	}

	#endregion

    #region TipIn
    /// <summary>
    /// A tip-in needs the config switch, the skill check, offence and the local player. It also
    /// needs a rebound state under 0.2 s old, a lost ball, no tip already made, and a rim distance
    /// of at most 4.8. The rebound timer is zeroed after a request, so a second press in the same
    /// window fails the check.
    /// </summary>
    public void Event_TipIn()
    {
        if (!SkillConfig.TipIn || !isSkillFitOut(128ul, RalveRix.SkillType.SkillNormal))
        {
            return;
        }

        if (mFSMPlay == FSM_PLAY.FSM_PLAY_OFFENCE)
        {
            if (mCurState == Cmd.CHARACTER_STATE.STATE_REBOUND
                    && m_fReBoundElapsedTime < 0.2f
                    && mBallState == BALL_STATE.STATE_LOSEBALL
                    && (!SingletonO<BasketBall>.Instance.bTipOuted)
					&& (mRimDistance <= 4.8f)
                    && SingletonO<CharManager>.Instance.isMe(mID)) //进攻抢到篮板后，自己弹起按跳投可以补篮
            {
                SendState_TipInShootRequest();
                m_fReBoundElapsedTime = 0;
            }
        }
    }

    public void StateFlow_TipInLoop()
    {
        playTipInAnim();
    }

    /// <summary>
    /// With the skill check passing, a probability roll from StatRebound and height chooses the
    /// REGION_DRIVEIN variant. If that roll fails, the coach-skill check gets a second chance at
    /// it. Everything else falls back to DIR_FRONT.
    /// </summary>
    public void SendState_TipInShootRequest()
    {
		mTipInEnum = Cmd.CharSkillTypeEnum.ReboundNearTipIn1;//先给默认值
        RecvState(Cmd.CHARACTER_STATE.STATE_TIPIN);

		if(isSkillFitOut(1024ul, RalveRix.SkillType.SkillNormal))
		{
			float fTipDunkProb = PROB_TIPDUNK_MOTION(StatRebound, mHeight);
			if(DecideProb(fTipDunkProb, 0))
			{
				SendState_TipIn(DirEnum.REGION_DRIVEIN, mReboundSuccess);
			}
			else if(isCoachSkill(RalveRix.CoachSkill.Skill_TipinDunk_Rate,fTipDunkProb))
			{
				SendState_TipIn(DirEnum.REGION_DRIVEIN, mReboundSuccess);
			}
			else
			{
				SendState_TipIn(DirEnum.DIR_FRONT, mReboundSuccess);
			}
		}
		else
		{
			SendState_TipIn(DirEnum.DIR_FRONT, mReboundSuccess);
		}
    }
    #endregion

}
