/*
 * Drives a character's layups and walking in a networked basketball match. Layup input enters
 * through Event_AnyLayup and the Event_LayUp_D_D_* and Event_Layup_D_S handlers. These store a
 * shot category in mShootSet, choose a skill, and call StateFlow_LayUpStart, which sets the layup
 * state, lays out the ground curve and sends a LayUpAnimCmd carrying both a success and a failure
 * ball path. revLayUpAnimCmd replays that command for other characters and gives the chosen path
 * to the ball. Per-frame loops advance m_fLayUpElapsedTime, which limits the follow-up inputs to a
 * COLLISION_GAP window. Walking follows the same send and receive pattern with StartMoveUserCmd,
 * mMoveEnum and m_fAniRatioMove.
 */
using System;
using UnityEngine;
using RalveRix;
using Mono.Xml;
using Mono.Xml2;

/// <summary>
/// 注意：OnKeyDown表示按键，每次按下会连续调用，可能会是那种SetPosition+playAnim的循环叠加
/// 注意：OnKeyUp表示按键松开抬起，总会对应按键按下。注意多次OnKeyDown然后对应一次OnKeyUp
///
/// Update是渲染帧固定频率。
/// FixedUpdate是物理处理计算的固定频率、
/// LateUpdate是在页面渲染=Update执行之后再刷新内容，如摄像机Camera的跟随
/// 在同一帧或物理周期内的调用先后顺序：Update>LateUpdate>FixedUpdate
///
/// Update的使用请慎重，鉴于Update和OnGUI都是渲染周期刷新数据：Update应尽量弱化，重要数据刷新多放在OnGUI
///
/// Character类用于控制角色人物行为，主要关注人物的攻防状态和运动状态，设置人物新坐标，当前位置，最后位置，以及人物的权值。
///</summary>

public partial class Character
{
    #region 命令同步
    /// <summary>
    /// 拦截
    /// </summary>
    /// <param name="cmd"></param>
    public void revInterceptAnimCmd(Cmd.PassInterceptAnimNotifyCmd cmd)
    {
        // The state switch comes before the curve or position setup below, so that setup and the
        // animation run in intercept state.
        RecvState(Cmd.CHARACTER_STATE.STATE_INTERCEPT);//接受技能后先切换状态

        mInterceptEnum = (Cmd.CharSkillTypeEnum)cmd.animtype;
        // Resets the manager-wide mPassInCharacterID to 0 once this character starts an intercept.
        SingletonO<CharManager>.Instance.mPassInCharacterID = 0;

        SetMotionRotate(cmd.fRotate, false);

        // Only the flying intercept moves along a curve, from the current position flattened to
        // the ground to the server target. Every other intercept type sets the server position
        // directly.
        if (mInterceptEnum == Cmd.CharSkillTypeEnum.InterceptFlyingVectory)
        {
            Vector3 vec = mVecPos;
            vec.y = 0;
            setCurveSourcePos((int)mInterceptEnum, vec);

            setCurveEndPos((int)mInterceptEnum, cmd.tgtPos);
            setPositionChange();
        }
        else
        {
            SetMotionServerPos(cmd.tgtPos, false);
        }

        // The animation starts only after rotation and position are set, and plays at normal speed
        // 1.0.
        playSkillAnimation((int)mInterceptEnum, 1.0f, false);

        CEventMgr.Instance.TriggerEvent(new CGameEvent(36));
    }
    #endregion

    #region 拦截 LayUp
    /// <summary>
    /// Runs only for a PRO_SF character while scoring is allowed, the FSM is in attack, the state
    /// is normal or pivot, and the ANY_LAYUP key is down. It picks a shot category from the court
    /// region, then starts the matching shot flow.
    /// </summary>
    public void Event_AnyLayup()
    {
        if (mProfession == Cmd.UserProfession.PRO_SF && SingletonO<CharManager>.Instance.canScore)
        {
            if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK)
            {
                if (CharManager.IsNormalState(mCurState) || mCurState == Cmd.CHARACTER_STATE.STATE_PIVOT)
                {
                    if (IsKeyDown((int)(SkillKeyEnum.ANY_LAYUP)))
                    {
                        //模拟按下一次Any
                        InputSys.Instance.OnKeyUp_F();

                        Cmd.ShootSet eShootSet = Cmd.ShootSet.SHOOT_NONE;

                        // Under the goal, a position behind the basket gives SHOOT_POSTUNDER and a
                        // position in the moving region gives SHOOT_POSTSIDE. Any other spot there
                        // falls back to a distance test against the rim.
                        if (mCharPosState == DirEnum.REGION_GOALUNDER)
                        {
                            if (IsLocateBehindShootRegion())
                            {
                                eShootSet = Cmd.ShootSet.SHOOT_POSTUNDER;
                            }
                            else if (IsLocateMovingShootRegion())
                            {
                                eShootSet = Cmd.ShootSet.SHOOT_POSTSIDE;
                            }
                            else
                            {
                                // fMove is the layup reach and fTemp is the flat distance to the
                                // rim. A layup needs fMove > fTemp. For example, fMove 4.0 with
                                // fTemp 3.5 gives SHOOT_POST_LAYUP, while fTemp 4.5 gives
                                // SHOOT_OBSTRUCT with guideType 147.
                                float fMove = LENGTH_POST_LAYUP(StatJump, false);//423大约是篮筐正下方的距离

                                float fJump = mHeight + StatJump;//计算跳起高度
                                float fTemp = GAGetDistance(mRimPos, mVecPos);

                                // A defender is looked up within 2 units. The blocking test runs
                                // only when the rim is farther than GOALUNDER_3SECOND. A defender
                                // inside the lane toward the rim, or an overlap at 0.6, forces
                                // SHOOT_OBSTRUCT with guideType 148 even when the rim is in reach.
                                Character pChar = GetClosedObstructor(this, 2f);
                                if (pChar != null)
                                {
                                    Vector3 charFrontPos = pChar.mVecPos;
                                    if (fTemp > GOALUNDER_3SECOND)
                                    {
                                        if (IsLocateInRegion(mVecPos, mRimPos, charFrontPos, GetObstructDis(pChar)) || CheckIsInOverLap(0.6f))
                                        {
                                            eShootSet = Cmd.ShootSet.SHOOT_OBSTRUCT;
                                            guideType = 148;
                                        }
                                        else
                                        {
                                            if (fMove > fTemp)
                                            {
                                                eShootSet = Cmd.ShootSet.SHOOT_POST_LAYUP;
                                            }
                                            else
                                            {
                                                eShootSet = Cmd.ShootSet.SHOOT_OBSTRUCT;
                                                guideType = 147;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (fMove > fTemp)
                                        {
                                            eShootSet = Cmd.ShootSet.SHOOT_POST_LAYUP;
                                        }
                                        else
                                        {
                                            eShootSet = Cmd.ShootSet.SHOOT_OBSTRUCT;
                                            guideType = 147;
                                        }
                                    }
                                }
                                else
                                {
                                    if (fMove > fTemp)
                                    {
                                        eShootSet = Cmd.ShootSet.SHOOT_POST_LAYUP;
                                    }
                                    else
                                    {
                                        eShootSet = Cmd.ShootSet.SHOOT_OBSTRUCT;
                                        guideType = 147;
                                    }
                                }
                            }
                        }//在篮底普通前冲区域的ANY替代Layup
                        else if (mCharPosState == DirEnum.REGION_DRIVEIN)
                        {
                            // Uses the same reach, defender and overlap tests as the under-goal
                            // fallback, but a successful result is SHOOT_DRIVEIN_LAYUP.
                            float fMove = LENGTH_POST_LAYUP(StatJump, false);//423大约是篮筐正下方的距离
                            float fJump = mHeight + StatJump;//计算跳起高度
                            float fTemp = GAGetDistance(mRimPos, mVecPos);

                            Character pChar = GetClosedObstructor(this, 2f);

                            if (pChar != null)
                            {
                                Vector3 charFrontPos = pChar.mVecPos;

                                if (fTemp > GOALUNDER_3SECOND)
                                {
                                    if (IsLocateInRegion(mVecPos, mRimPos, charFrontPos, GetObstructDis(pChar)) || CheckIsInOverLap(0.6f))
                                    {
                                        eShootSet = Cmd.ShootSet.SHOOT_OBSTRUCT;
                                        guideType = 148;
                                    }
                                    else
                                    {
                                        if (fMove > fTemp)
                                        {
                                            eShootSet = Cmd.ShootSet.SHOOT_DRIVEIN_LAYUP;
                                        }
                                        else
                                        {
                                            eShootSet = Cmd.ShootSet.SHOOT_OBSTRUCT;
                                            guideType = 147;
                                        }
                                    }
                                }
                                else
                                {
                                    if (fMove > fTemp)
                                    {
                                        eShootSet = Cmd.ShootSet.SHOOT_DRIVEIN_LAYUP;
                                    }
                                    else
                                    {
                                        eShootSet = Cmd.ShootSet.SHOOT_OBSTRUCT;
                                        guideType = 147;
                                    }
                                }
                            }
                            else
                            {
                                if (fMove > fTemp)
                                {
                                    eShootSet = Cmd.ShootSet.SHOOT_DRIVEIN_LAYUP;
                                }
                                else
                                {
                                    eShootSet = Cmd.ShootSet.SHOOT_OBSTRUCT;
                                    guideType = 147;
                                }
                            }
                        }//在篮网4.4米正前方轨迹的ANY直接变成Layup
                        else
                        {
                            // Each branch above assigns a value other than SHOOT_NONE, so the
                            // check that follows passes on every path through this method.
                            eShootSet = Cmd.ShootSet.SHOOT_OBSTRUCT;
                            guideType = 147;
                        }

                        if (eShootSet != Cmd.ShootSet.SHOOT_NONE)
                        {
                            // From a pivot, a drive-in layup is turned into an obstructed shot. A
                            // post layup is left as it is.
                            if (mCurState == Cmd.CHARACTER_STATE.STATE_PIVOT)
                            {
                                if (eShootSet == Cmd.ShootSet.SHOOT_DRIVEIN_LAYUP)
                                {
                                    eShootSet = Cmd.ShootSet.SHOOT_OBSTRUCT;
                                }
                            }
                            // mShootSet must be stored before the switch, because GetLayUpSkill
                            // reads it to choose the layup skill.
                            mShootSet = eShootSet;

                            switch (eShootSet)
                            {
                                case Cmd.ShootSet.SHOOT_POSTUNDER:
                                    {
                                        // If turning from the current aim to the rim's yaw is
                                        // clockwise, the near shot is called at once. Otherwise
                                        // the shot type and state are recorded first, and then a
                                        // 180-degree pivot toward the rim is started.
                                        Cmd.RotateEnum rotateDir = GetRotateDirection(mfRotateAim, GetYawTracePos(mRimPos));
                                        if (rotateDir == Cmd.RotateEnum.ClockWsie)
                                        {
                                            CallNegativeNearShoot();
                                        }
                                        else
                                        {
                                            //左转去扣
                                            m_eShootStateType = Cmd.CharSkillTypeEnum.ShootNegativeNearLeft;
                                            m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
                                            StateFlow_PivotStart(Cmd.CharSkillTypeEnum.StandBothTurn180, GetYawTracePos(mRimPos));
                                        }
                                    } break;
                                case Cmd.ShootSet.SHOOT_POSTSIDE:
                                    {
                                        // Same rule as the post-under case, but with the
                                        // middle-distance negative shot.
                                        Cmd.RotateEnum rotateDir = GetRotateDirection(mfRotateAim, GetYawTracePos(mRimPos));
                                        if (rotateDir == Cmd.RotateEnum.ClockWsie)
                                        {
                                            CallNegativeMiddleShoot();
                                        }
                                        else
                                        {
                                            //左转去扣
                                            m_eShootStateType = Cmd.CharSkillTypeEnum.ShootNegativeMiddleLeft;
                                            m_eShootState = Cmd.CHARACTER_STATE.STATE_SHOOT;
                                            StateFlow_PivotStart(Cmd.CharSkillTypeEnum.StandBothTurn180, GetYawTracePos(mRimPos));
                                        }
                                    } break;
                                case Cmd.ShootSet.SHOOT_POST_LAYUP:
                                    {
                                        // For SHOOT_POST_LAYUP, GetLayUpSkill always returns
                                        // LayUpNormal, because it checks mShootSet first.
                                        StateFlow_LayUpStart(GetLayUpSkill(false));
                                    } break;
                                case Cmd.ShootSet.SHOOT_DRIVEIN_LAYUP:
                                    {
                                        // For a drive-in layup, the skill depends on profession
                                        // and on the fancy-skill slot.
                                        StateFlow_LayUpStart(GetLayUpSkill(false));
                                    } break;
                                case Cmd.ShootSet.SHOOT_OBSTRUCT:
                                    {
                                        CallObstructShoot();
                                    } break;
                                case Cmd.ShootSet.SHOOT_CLOSEUP:
                                    {

                                    } break;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A post layup always gets LayUpNormal. SG and PG get one of two fixed skill ids, chosen by
    /// isAfterDirveIn. Any other profession takes the skill in slot 7 from UISkill_Fancy_1 and then
    /// adjusts it by skill flag or court side.
    /// </summary>
    private Cmd.CharSkillTypeEnum GetLayUpSkill(bool isAfterDirveIn = false)
    {
        Cmd.CharSkillTypeEnum eOut = Cmd.CharSkillTypeEnum.LayUpNormal;

        if (mShootSet == Cmd.ShootSet.SHOOT_POST_LAYUP)
        {
            eOut = Cmd.CharSkillTypeEnum.LayUpNormal;
        }
        else
        {
            if (mProfession == Cmd.UserProfession.PRO_SG || mProfession == Cmd.UserProfession.PRO_PG)
            {
                eOut = (Cmd.CharSkillTypeEnum)(isAfterDirveIn ? 1140301 : 1140102);
            }
            else
            {
                eOut = UISkill_Fancy_1.GetGameSkill(7, SkillType.SkillRepeat, true);

                switch (eOut)
                {
                    case Cmd.CharSkillTypeEnum.LayUpNormalMiddleCF:
                        {
                            // The middle CF layup becomes LayUpFreeSFMiddle only when the skill
                            // flag checked here is fitted.
                            if (isSkillFitOut(0x10000000, SkillType.SkillNormal))
                            {
                                eOut = Cmd.CharSkillTypeEnum.LayUpFreeSFMiddle;
                            }
                        }
                        break;
                    case Cmd.CharSkillTypeEnum.LayUpFloatingAngledDrops:
                        {
                            // Mirrors a side skill to the player's side of the post. A floating
                            // drop chosen off the left side becomes its Left variant. A left
                            // spin-fade taken on the left side becomes the Right variant.
                            if (!IsLocatePostLeft())
                            {
                                eOut = Cmd.CharSkillTypeEnum.LayUpFloatingAngledDropsLeft;
                            }
                        }
                        break;
                    case Cmd.CharSkillTypeEnum.LayUpSpinAndFadeAwayLeft:
                        {
                            if (IsLocatePostLeft())
                            {
                                eOut = Cmd.CharSkillTypeEnum.LayUpSpinAndFadeAwayRight;
                            }
                        }
                        break;
                }
            }
        }

        return eOut;
    }
    //只有冲进时ANY的时候播放HandFade，
    void Event_LayUp_D_D_Layup()
    {
        // Runs only for the local player with the skill flag fitted, and only while a layup is in
        // its first COLLISION_GAP seconds. A plain layup becomes a near two-hand layup. An
        // eligible fancy layup becomes a far one. Guards get the G variant, and other players get
        // LR or RL by side.
        if (isMe && isSkillFitOut(0x2000000, SkillType.SkillNormal))
        {
            if (m_fLayUpElapsedTime > COLLISION_GAP) return;

            bool bLeft = IsLocatePostLeft();

            if (mLayUpEnum == Cmd.CharSkillTypeEnum.LayUpNormal)
            {
                mShootSet = Cmd.ShootSet.SHOOT_DOUBLE_PUMP;
			    if(mIsGuard)
			    {
				    StateFlow_LayUpStart((Cmd.CharSkillTypeEnum)(Cmd.CharSkillTypeEnum.LayUpKobeLRHandNearG));					
			    }
			    else
			    {
				    if(bLeft)
				    {
					    StateFlow_LayUpStart((Cmd.CharSkillTypeEnum)(Cmd.CharSkillTypeEnum.LayUpKobeLRHandNearCFLR));					
				    }
				    else
				    {
					    StateFlow_LayUpStart((Cmd.CharSkillTypeEnum)(Cmd.CharSkillTypeEnum.LayUpKobeLRHandNearCFRL));					
				    }
			    }
            }
            else
            {
                // The two-hand skills are not in IsSkillCanLayupDD's list. Once
                // StateFlow_LayUpStart swaps one in and resets the timer, a second press of this
                // input finds neither LayUpNormal nor a listed skill, so it does nothing.
                if (IsSkillCanLayupDD(mLayUpEnum))
                {
                    mShootSet = Cmd.ShootSet.SHOOT_DOUBLE_PUMP;
				    if(mIsGuard)
				    {
					    StateFlow_LayUpStart((Cmd.CharSkillTypeEnum)(Cmd.CharSkillTypeEnum.LayUpKobeLRHandFarG));					
				    }
				    else
				    {
					    if(bLeft)
					    {
						    StateFlow_LayUpStart((Cmd.CharSkillTypeEnum)(Cmd.CharSkillTypeEnum.LayUpKobeLRHandFarCFLR));					
					    }
					    else
					    {
						    StateFlow_LayUpStart((Cmd.CharSkillTypeEnum)(Cmd.CharSkillTypeEnum.LayUpKobeLRHandFarCFRL));					
					    }
				    }					
                }
            }
        }
    }

    /// <summary>
    /// Lists the fancy and middle layups that can be turned into the far two-hand layup.
    /// </summary>
    bool IsSkillCanLayupDD(Cmd.CharSkillTypeEnum eSkill)
    {
        return eSkill == Cmd.CharSkillTypeEnum.LayUpNormalMiddleCF ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpNormalMiddleG ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpAfterDirveIn ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpFreeSFMiddle ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpFloatingAngledDrops ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpFloatingAngledDropsLeft ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpSpinAndFadeAwayLeft ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpSpinAndFadeAwayRight;
    }

    //只有冲进时ANY的时候播放HandFade，
    void Event_LayUp_D_D_Dunk()
    {
        // The dunk counterpart, timed by m_fDunkElapsedTime. Alley-oop dunks never switch. Under
        // the goal the dunk gives the near two-hand layup, in the drive-in region the far one, and
        // in any other region nothing.
        if (isMe && isSkillFitOut(0x2000000, SkillType.SkillNormal))
        {
            if (m_fDunkElapsedTime > COLLISION_GAP) return;

            if (mDunkEnum == Cmd.CharSkillTypeEnum.AlleyoopDunk) return;

            bool bLeft = IsLocatePostLeft();

            DirEnum eDirve = mCharPosState;
            switch (eDirve)
            {
                case DirEnum.REGION_GOALUNDER:
                    {
                        mShootSet = Cmd.ShootSet.SHOOT_DOUBLE_PUMP;
					    if(mIsGuard)
					    {
						    StateFlow_LayUpStart((Cmd.CharSkillTypeEnum)(Cmd.CharSkillTypeEnum.LayUpKobeLRHandNearG));					
					    }
					    else
					    {
						    if(bLeft)
						    {
							    StateFlow_LayUpStart((Cmd.CharSkillTypeEnum)(Cmd.CharSkillTypeEnum.LayUpKobeLRHandNearCFLR));					
						    }
						    else
						    {
							    StateFlow_LayUpStart((Cmd.CharSkillTypeEnum)(Cmd.CharSkillTypeEnum.LayUpKobeLRHandNearCFRL));					
						    }
					    }						
                    }
                    break;
                case DirEnum.REGION_DRIVEIN:
                    {
                        mShootSet = Cmd.ShootSet.SHOOT_DOUBLE_PUMP;
					    if(mIsGuard)
					    {
						    StateFlow_LayUpStart((Cmd.CharSkillTypeEnum)(Cmd.CharSkillTypeEnum.LayUpKobeLRHandFarG));					
					    }
					    else
					    {
						    if(bLeft)
						    {
							    StateFlow_LayUpStart((Cmd.CharSkillTypeEnum)(Cmd.CharSkillTypeEnum.LayUpKobeLRHandFarCFLR));					
						    }
						    else
						    {
							    StateFlow_LayUpStart((Cmd.CharSkillTypeEnum)(Cmd.CharSkillTypeEnum.LayUpKobeLRHandFarCFRL));					
						    }
					    }						
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Arms a pass out of a layup. This needs the local player with the skill flag fitted, the
    /// layup state, elapsed time within COLLISION_GAP, and one of the three plain layup skills. The
    /// pass is not started here; StateFlow_LayupFakeEnd starts it later.
    /// </summary>
    public void Event_Layup_D_S()
    {
        if (isMe && isSkillFitOut(0x10000, SkillType.SkillNormal))
        {
            if (mCurState != Cmd.CHARACTER_STATE.STATE_LAYUP) return;

            if (m_fLayUpElapsedTime > COLLISION_GAP) return;

            if (mLayUpEnum != Cmd.CharSkillTypeEnum.LayUpNormal &&
                mLayUpEnum != Cmd.CharSkillTypeEnum.LayUpNormalMiddleCF &&
                mLayUpEnum != Cmd.CharSkillTypeEnum.LayUpNormalMiddleG) return;

            passother = GAGetPassPlayer();
            // With no pass target, mLayup_DS_Pass stays unset, so the layup finishes normally.
            if (passother == null) return;

            DirEnum dirPass = GetPostDirection(mVecDir, mVecPos, passother.mVecPos);

            mLayup_DS_Pass = true;

            // The pass skill depends on where the target stands relative to the player's facing,
            // using one id group for SHOOT_POST_LAYUP and another for every other shot category.
            // An unmatched direction uses the front id.
            switch (dirPass)
            {
                case DirEnum.DIR_POST_FRONT:
                    eLayupPassSkill = (Cmd.CharSkillTypeEnum)(mShootSet == Cmd.ShootSet.SHOOT_POST_LAYUP ? 1040401 : 1040405);
                    break;
                case DirEnum.DIR_POST_LEFT:
                    eLayupPassSkill = (Cmd.CharSkillTypeEnum)(mShootSet == Cmd.ShootSet.SHOOT_POST_LAYUP ? 1040403 : 1040407);
                    break;
                case DirEnum.DIR_POST_RIGHT:
                    eLayupPassSkill = (Cmd.CharSkillTypeEnum)(mShootSet == Cmd.ShootSet.SHOOT_POST_LAYUP ? 1040404 : 1040408);
                    break;
                case DirEnum.DIR_POST_BACK:
                    eLayupPassSkill = (Cmd.CharSkillTypeEnum)(mShootSet == Cmd.ShootSet.SHOOT_POST_LAYUP ? 1040402 : 1040406);
                    break;
                default:
                    eLayupPassSkill = (Cmd.CharSkillTypeEnum)(mShootSet == Cmd.ShootSet.SHOOT_POST_LAYUP ? 1040401 : 1040405);
                    break;
            }
        }
    }

    /// <summary>
    /// Starts the armed pass at most once per arming, because the flag is cleared right after the
    /// pass starts.
    /// </summary>
    public void StateFlow_LayupFakeEnd()
    {
        if (mLayup_DS_Pass)
        {
            StateFlow_PassStart(eLayupPassSkill, false);
            mLayup_DS_Pass = false;
        }
    }
    #region layup             
    /// <summary>
    /// mLayUpEnum must be set before SendState_LayUpAnim, which reads it for the curve and the
    /// command. Resetting m_fLayUpElapsedTime opens the COLLISION_GAP window again for the
    /// follow-up inputs.
    /// </summary>
    public void StateFlow_LayUpStart(Cmd.CharSkillTypeEnum eSkillType)
    {
        mLayUpEnum = eSkillType;
        m_fLayUpElapsedTime = 0f;
        RecvState(Cmd.CHARACTER_STATE.STATE_LAYUP);

        SendState_LayUpAnim();
        playLayUpAnim();

        // Only fancy layups by a PRO_SF trigger the SF ball-trail effect.
        if (mProfession == Cmd.UserProfession.PRO_SF && isFancyLayupSkill(mLayUpEnum))
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.EVT_PLAY_BALLTRAIL_EFFECT, BasketballTrailType.Layup_SF));
        }
    }

    public void SendState_LayUpAnim()//上传自己状态，同步给其他联网客户端
    {
        // mLayUpEnum is passed by ref, so SetTestSkill may replace it before the curve and the
        // command use it.
        SetTestSkill(Cmd.CHARACTER_STATE.STATE_LAYUP, ref mLayUpEnum);

        Vector3 vecNewPos = Vector3.zero;
        // Both calls must run before the command is filled. ExcLayupAction sets the movement curve
        // and returns the target, and ExcLayupRotate sets mfRotateAim, which cmd.fRotate then
        // reads.
        ExcLayupAction(ref vecNewPos);
        ExcLayupRotate();

        Cmd.LayUpAnimCmd cmd = new Cmd.LayUpAnimCmd();
        cmd.charid = mID;
        cmd.shoottype = (int)mLayUpEnum;
        cmd.shootSet = mShootSet;
        cmd.fRotate = (int)mfRotateAim;
        cmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
        cmd.tgtPos = MatchTinyUtil.SendMsgPos(vecNewPos);

        PathShootParam sPathParam = new PathShootParam();
        sPathParam.mShootType = ShootTypeMode.LayUp;
        sPathParam.iSector = iSector;
        sPathParam.mShootPointDis = mRimDistance;
        sPathParam.mCharSourcePos = mVecPos;
        // RandShootLine fills both a success path and a failure path. Both are sent, and receivers
        // pick one by cmd.result in revLayUpAnimCmd.
        SingletonO<BasketBall>.Instance.RandShootLine(ref sPathParam);

        // Packs the sector and the path index into one int, which the receiver unpacks with /100
        // and %100. For example, sector 3 with index 7 sends 307, and 307/100 = 3 while 307%100 =
        // 7. The index must stay below 100.
        cmd.succIndex = sPathParam.succIndex + sPathParam.iSector * 100;
        // Flight time goes from seconds to whole milliseconds, truncated. For example, 0.8456 s is
        // sent as 845.
        cmd.succTime = (int)(sPathParam.succFlyTime * 1000);
        cmd.succEndPos = MatchTinyUtil.SendMsgPos(amendEndPosSucc(sPathParam.succEndPos));
        cmd.succEndVec = MatchTinyUtil.SendMsgPos(sPathParam.succEndVec);

        cmd.failIndex = sPathParam.failIndex + sPathParam.iSector * 100;
        cmd.failTime = (int)(sPathParam.failFlyTime * 1000);
        cmd.failEndPos = MatchTinyUtil.SendMsgPos(amendEndPos(sPathParam.failEndPos));
        cmd.failEndVec = MatchTinyUtil.SendMsgPos(sPathParam.failEndVec);

        SingletonO<NetClient>.Instance.Client_SendCommand<Cmd.LayUpAnimCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.LAYUP_ANIM_CMD, cmd);
    }

    /// <summary>
    /// Computes the layup's ground path from the flattened current position. The floating drops
    /// keep dirDrive at its full length, so they end beside the rim. The spin-fades normalize it
    /// and move only 0.8 toward the rim. Example with the player at origin and the rim at z=4:
    /// Cross((0,0,4), up) gives (-4,0,0), normalized to (-1,0,0). That makes the floating drop end
    /// at (2,0,4), its Left variant at (-2,0,4), and the left spin-fade at (-2,0,0.8). Every other
    /// skill ends at the rim.
    /// </summary>
    public void ExcLayupAction(ref Vector3 vecNewPos)
    {
        Vector3 tempPos = mVecPos;
        tempPos.y = 0;

        Vector3 targetPos = tempPos;
        if (mLayUpEnum == Cmd.CharSkillTypeEnum.LayUpFloatingAngledDrops)
        {
            Vector3 dirDrive = mRimPos - mVecPos;
            dirDrive.y = 0;
            Vector3 turnVec = Vector3.Cross(dirDrive, Vector3.up);
            turnVec.y = 0;
            turnVec.Normalize();

            targetPos = targetPos + dirDrive;
            targetPos = targetPos - turnVec * 2;
        }
        else if (mLayUpEnum == Cmd.CharSkillTypeEnum.LayUpFloatingAngledDropsLeft)
        {
            Vector3 dirDrive = mRimPos - mVecPos;
            dirDrive.y = 0;
            Vector3 turnVec = Vector3.Cross(dirDrive, Vector3.up);
            turnVec.y = 0;
            turnVec.Normalize();

            targetPos = targetPos + dirDrive;
            targetPos = targetPos + turnVec * 2;
        }
        else if (mLayUpEnum == Cmd.CharSkillTypeEnum.LayUpSpinAndFadeAwayLeft)
        {
            Vector3 dirDrive = mRimPos - mVecPos;
            dirDrive.y = 0;
            dirDrive.Normalize();
            Vector3 turnVec = Vector3.Cross(dirDrive, Vector3.up);
            turnVec.y = 0;
            turnVec.Normalize();

            targetPos = targetPos + dirDrive * 0.8f;
            targetPos = targetPos + turnVec * 2;
        }
        else if (mLayUpEnum == Cmd.CharSkillTypeEnum.LayUpSpinAndFadeAwayRight)
        {
            Vector3 dirDrive = mRimPos - mVecPos;
            dirDrive.y = 0;
            dirDrive.Normalize();
            Vector3 turnVec = Vector3.Cross(dirDrive, Vector3.up);
            turnVec.y = 0;
            turnVec.Normalize();

            targetPos = targetPos + dirDrive * 0.8f;
            targetPos = targetPos - turnVec * 2;
        }
        else
        {
            targetPos = mRimPos;
        }

        targetPos.y = 0;

        setCurveSourcePos((int)mLayUpEnum, tempPos);
        setCurveEndPos((int)mLayUpEnum, targetPos);
        setPositionChange();

        // A zero result from getLastTargetPos is treated as no curve target, and the computed
        // targetPos is used in its place.
        vecNewPos = getLastTargetPos((int)mLayUpEnum);
        if (vecNewPos == Vector3.zero)
        {
            vecNewPos = targetPos;
        }
    }

    /// <summary>
    /// Turns the character to face the rim's yaw, without sending it to the network.
    /// </summary>
    void ExcLayupRotate()
    {
        float turnAngle = mfRotateAim;
        turnAngle = GetYawTracePos(mRimPos);

        SetMotionRotate(turnAngle, false);
    }

    /// <summary>
    /// Applies a layup command for every character. The result and goalInPlayer are set for all of
    /// them. Only non-local characters rebuild the state, curve, rotation and animation, since the
    /// local one did that when sending.
    /// </summary>
    public void revLayUpAnimCmd(Cmd.LayUpAnimCmd cmd)
    {
        LayUpResult = (cmd.result == 1);

        if (LayUpResult)
        {
            SingletonO<CharManager>.Instance.goalInPlayer = cmd.charid;
        }
        else
        {
            SingletonO<CharManager>.Instance.goalInPlayer = 0;
        }

        if (!isMe)
        {
            RecvState(Cmd.CHARACTER_STATE.STATE_LAYUP);
            mLayUpEnum = (Cmd.CharSkillTypeEnum)cmd.shoottype;

            Vector3 tempPos = mVecPos;
            tempPos.y = 0;
            Vector3 newPos;

            // Only the four offset skills use the transmitted target. All others end at the rim,
            // matching the fallback branch in ExcLayupAction.
            if (mLayUpEnum == Cmd.CharSkillTypeEnum.LayUpFloatingAngledDrops || mLayUpEnum == Cmd.CharSkillTypeEnum.LayUpFloatingAngledDropsLeft ||
                mLayUpEnum == Cmd.CharSkillTypeEnum.LayUpSpinAndFadeAwayLeft || mLayUpEnum == Cmd.CharSkillTypeEnum.LayUpSpinAndFadeAwayRight)
            {
                newPos = MatchTinyUtil.ReceiveServerVec(cmd.tgtPos);
            }
            else
            {
                newPos = mRimPos;
            }

            newPos.y = 0;

            setCurveSourcePos((int)mLayUpEnum, tempPos);
            setCurveEndPos((int)mLayUpEnum, newPos);
            setPositionChange();

            SetMotionRotate(cmd.fRotate, false);

            m_fLayUpElapsedTime = 0;

            playLayUpAnim();

            if (mProfession == Cmd.UserProfession.PRO_SF && isFancyLayupSkill(mLayUpEnum))
            {
                CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.EVT_PLAY_BALLTRAIL_EFFECT, BasketballTrailType.Layup_SF));
            }
        }

        PathShootParam sPathParam = new PathShootParam();
        sPathParam.mShootType = ShootTypeMode.LayUp;

        sPathParam.bResultGoal = LayUpResult;
        if (LayUpResult)
        {
            // Unpacks the index built in SendState_LayUpAnim: /100 selects the solution by sector,
            // and %100 selects the path inside the success or failure list.
            ShootSolution myShootIndex = ShootCurveManager.Instance.GetSolution(cmd.succIndex / 100);
            sPathParam.mShootData = myShootIndex.succShootList[cmd.succIndex % 100];
        }
        else
        {
            ShootSolution myShootIndex = ShootCurveManager.Instance.GetSolution(cmd.failIndex / 100);
            sPathParam.mShootData = myShootIndex.failShootList[cmd.failIndex % 100];
        }

        sPathParam.mShootPointDis = mRimDistance;
        // The ball path starts from the sender's position in the command, not from this client's
        // mVecPos.
        sPathParam.mCharSourcePos = MatchTinyUtil.ReceiveServerVec(cmd.curPos);
        SingletonO<BasketBall>.Instance.setShootParam(sPathParam);
    }

    void playLayUpAnim()
    {
        playSkillAnimation((int)mLayUpEnum, 1f, false);
    }

    /// <summary>
    /// Called each frame during a layup. The accumulated time is what the COLLISION_GAP checks in
    /// the D_D and D_S handlers compare against.
    /// </summary>
    public void StateFlow_LayUpLoop()
    {
        playLayUpAnim();


        m_fLayUpElapsedTime += Time.deltaTime;
    }

    /// <summary>
    /// A made basket moves on to the victory celebration, and a miss keeps the ending action. The
    /// timer is reset either way.
    /// </summary>
    public void StateFlow_LayUpAnimEnd()
    {
        if (m_bIsGoalIn)
        {
            StateFlow_CelebrateStart(Cmd.CharSkillTypeEnum.ShowVictoryCelebrate);
        }
        else
        {
            animFinishKeepAct();
        }

        m_fLayUpElapsedTime = 0;
    }

    public void ClearLayUpParam()
    {
        LayUpResult = false;
        bCanFakeShootOnce = false;
    }

    /// <summary>
    /// Lists the layups that skip layup collision. It includes every two-hand skill through
    /// isKobeLayupSkill.
    /// </summary>
    bool isIgnoreLayupCollision(Cmd.CharSkillTypeEnum eSkill)
    {
        return eSkill == Cmd.CharSkillTypeEnum.LayUpAfterDirveIn ||
            eSkill == Cmd.CharSkillTypeEnum.AlleyoopLayup ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpSpinAndFadeAwayLeft ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpSpinAndFadeAwayRight ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpFloatingAngledDrops ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpFloatingAngledDropsLeft ||
            isKobeLayupSkill(eSkill);
    }

    bool isKobeLayupSkill(Cmd.CharSkillTypeEnum eSkill)
    {
        return eSkill == Cmd.CharSkillTypeEnum.LayUpKobeLRHandFarCFLR ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpKobeLRHandFarCFRL ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpKobeLRHandFarG ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpKobeLRHandNearCFLR ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpKobeLRHandNearCFRL ||
            eSkill == Cmd.CharSkillTypeEnum.LayUpKobeLRHandNearG;
    }

    /// <summary>
    /// Every skill except the four plain or drive-in layups counts as fancy, and fancy layups
    /// trigger the SF ball trail.
    /// </summary>
    bool isFancyLayupSkill(Cmd.CharSkillTypeEnum eSkill)
    {
        return eSkill != Cmd.CharSkillTypeEnum.LayUpAfterDirveIn &&
            eSkill != Cmd.CharSkillTypeEnum.LayUpNormal &&
            eSkill != Cmd.CharSkillTypeEnum.LayUpNormalMiddleCF &&
            eSkill != Cmd.CharSkillTypeEnum.LayUpNormalMiddleG;
    }
    #endregion

    #endregion

    #region Move行走
    public void ChangemMoveEnum(Cmd.CharSkillTypeEnum changedCharSkillTypeEnum)
    {
        mMoveEnum = changedCharSkillTypeEnum;
    }

    /// <summary>
    /// Movement starts only from stand or disturb. During the 3-second wait, a move input plays a
    /// standing gyrate instead of walking.
    /// </summary>
    public void Event_Move(int nKeyCode)
    {
        if (isStateCanMove)
        {
            if (MatchSys.Instance.isIn3secondWaiting)//在3秒等待规则状态里走动都播放逛街
            {
                revToStandState(Cmd.CharSkillTypeEnum.StandGyrate);
                return;
            }

            float fRotation = 0f;
            // fRotation is filled through ref, and the move starts from the current position with
            // the current mMoveEnum.
            Vector3 vecMoveDir = GetMoveKeyInputDir(nKeyCode, ref fRotation);

            StateFlow_MoveStart(mVecPos, nKeyCode, fRotation, mMoveEnum);
        }
    }

    bool isStateCanMove
    {
        get
        {
            return mCurState == Cmd.CHARACTER_STATE.STATE_STAND ||
                mCurState == Cmd.CHARACTER_STATE.STATE_DISTURB;
        }
    }

    public void StateFlow_MoveLoop()
    {
        // During an MVP replay of a forced position change, the no-ball move animation is used.
        if (ReplaySys.Instance.isMVPReplaying && ReplaySys.Instance.CurSceneUserParam == Cmd.SceneUserParam.FORCE_CHANGE_USER_POS)
        {
            mMoveEnum = Cmd.CharSkillTypeEnum.MoveNoBall;
        }

        ProfilerSample.BeginSample("excMoveAct");
        excMoveAct();
        ProfilerSample.EndSample();

        ProfilerSample.BeginSample("UpdateMoveSkillEnum");
        UpdateMoveSkillEnum(mVecPosAim);
        ProfilerSample.EndSample();

        playMoveAnim();

        // When the stop cushion finishes and no move key is held, the move ends in stand state at
        // the current position and aim.
        if (bMoveCushion)
        {
            if (MoveStopCushion(false) && !IsMoveKeyDown())
            {
                StateFlow_MoveEnd(mVecPos, 0, mfRotateAim, Cmd.CHARACTER_STATE.STATE_STAND, 0);
            }
        }
    }

    /// <summary>
    /// The state is switched and the move is sent before the animation speed is computed and
    /// played.
    /// </summary>
    public void revToMoveState()
    {
        RecvState(Cmd.CHARACTER_STATE.STATE_MOVE);
        SendState_Move();

        if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK)
        {
            // Animation speed grows with StatRun. Attack uses base 1.386, and offence and defence
            // use 1.986. For example, StatRun 80 in attack gives (2.64+1.386)/4 ≈ 1.01, and in
            // defence ≈ 1.16.
            m_fAniRatioMove = (StatRun * 0.033f + 1.386f) / 4.0f;
        }
        else if (mFSMPlay == FSM_PLAY.FSM_PLAY_OFFENCE)
        {
            m_fAniRatioMove = (StatRun * 0.033f + 1.986f) / 4.0f;
        }
        else if (mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE)
        {
            m_fAniRatioMove = (StatRun * 0.033f + 1.986f) / 4.0f;
        }

        // The speed is clamped to the range 0.85 to 1.22. For example, StatRun 20 in attack gives
        // about 0.51, which is raised to 0.85.
        if (m_fAniRatioMove < 0.85f)
        {
            m_fAniRatioMove = 0.85f;
        }
        else if (m_fAniRatioMove > 1.22f)
        {
            m_fAniRatioMove = 1.22f;
        }

        playMoveAnim();
    }

    void playMoveAnim()
    {
        playSkillAnimation((int)mMoveEnum, m_fAniRatioMove, false);
    }

    /// <summary>
    /// Chooses the move animation and facing toward vecTarPos. It returns early when the target
    /// matches the position in x and z. A ball holder dribbles with the holding hand and faces the
    /// direction of travel. Offence, lost ball or no ball state uses the no-ball move. Otherwise it
    /// uses defensive steps relative to an enemy and faces that enemy.
    /// </summary>
    public void UpdateMoveSkillEnum(Vector3 vecTarPos)
    {
        Cmd.CharSkillTypeEnum oldSkill = mMoveEnum;

        if (Mathf.Approximately(vecTarPos.x, mVecPos.x) &&
            Mathf.Approximately(vecTarPos.z, mVecPos.z))
        {
            return;
        }

        Vector3 vecMoveDir = vecTarPos - mVecPos;
        vecMoveDir.y = 0;
        float fMoveRotate = Common.GetYaw(vecMoveDir);

        // Brings the yaw into the range 0 to 360. For example, -90 becomes 270.
        if (fMoveRotate < 0)
        {
            fMoveRotate += 360;
        }

        if (hasBall)
        {
            if (m_eHandIndex == HandIndex.HAND_LEFT)
            {
                mMoveEnum = Cmd.CharSkillTypeEnum.MoveLeftBall;
            }
            else
            {
                mMoveEnum = Cmd.CharSkillTypeEnum.MoveRightBall;
            }
            SetMotionRotate(fMoveRotate, false);
        }
        else if (mBallState == BALL_STATE.STATE_LOSEBALL || mFSMPlay == FSM_PLAY.FSM_PLAY_OFFENCE || mBallState == BALL_STATE.STATE_NONE)
        {
            mMoveEnum = Cmd.CharSkillTypeEnum.MoveNoBall;
            SetMotionRotate(fMoveRotate, false);
        }
        else
        {
            // Picks the nearest enemy within 2 units, or failing that the enemy holding the ball.
            // With neither, it falls back to the plain no-ball move.
            Character pChar = SingletonO<CharManager>.Instance.getNearestEnemy(mID, 2.0f);
            if (pChar == null)
            {
                pChar = SingletonO<CharManager>.Instance.getHaveBallEnemy(mID);
            }

            if (pChar != null)
            {
                Vector3 vecEnemyDir = pChar.mVecPos - mVecPos;
                vecEnemyDir.y = 0;
                float fCross = Vector3.Cross(vecMoveDir, vecEnemyDir).y;
                float fAngle = Vector3.Angle(vecMoveDir, vecEnemyDir);

                // Below 45 degrees between the move and the enemy direction the step is forward,
                // and above fBackwardAngle it is backward. In between, a positive y of the cross
                // product gives the leftward step and anything else the rightward step.
                if (fAngle < 45.0f)
                {
                    mMoveEnum = Cmd.CharSkillTypeEnum.MoveDefenceForward;
                }
                else if (fAngle > fBackwardAngle)
                {
                    mMoveEnum = Cmd.CharSkillTypeEnum.MoveDefenceBackward;
                }
                else if (fCross > 0)
                {
                    mMoveEnum = Cmd.CharSkillTypeEnum.MoveDefenceLeftward;
                }
                else
                {
                    mMoveEnum = Cmd.CharSkillTypeEnum.MoveDefenceRightward;
                }

                SetMotionRotate(GetYawTracePos(pChar.mVecPos), false);
            }
            else
            {
                mMoveEnum = Cmd.CharSkillTypeEnum.MoveNoBall;
                SetMotionRotate(fMoveRotate, false);
            }
        }

        // The animation is replayed only when the move skill changed, so the running animation is
        // not restarted each frame.
        if (oldSkill != mMoveEnum)
        {
            playMoveAnim();
        }
    }

    /// <summary>
    /// Sets the starting position, rotation and skill, then calls revToMoveState, which also sends
    /// the move to the network.
    /// </summary>
    public void StateFlow_MoveStart(Vector3 vecPos, int nKeyCode, float fRotate, Cmd.CharSkillTypeEnum eSkill)
    {
        SetMotionPos(vecPos, false);
        SetMotionRotate(fRotate, false);
        mMoveEnum = eSkill;
        revToMoveState();
    }

    public void revStartMoveCmd(Cmd.StartMoveUserCmd cmd)
    {
        // Only remote characters apply a received start-move. The local character has already
        // moved when it sent the command.
        if (!isMe)
        {
            SetMotionPos(MatchTinyUtil.ReceiveServerVec(cmd.tpos), false);
            SetMotionRotate(cmd.rotate, false);
            revToMoveState();
        }
    }

    public void SendState_Move()
    {
        // Only the local character sends. It is blocked unless key input is allowed or the match
        // is in 3-second waiting, a violation or post-goal free movement.
        if (SingletonO<CharManager>.Instance.isMe(mID))
        {
            if (!isCanGetKey && !MatchSys.Instance.isIn3secondWaiting && !MatchSys.Instance.isInViolation && !MatchSys.Instance.isCanMoveAfterGoalIn)
            {
                return;
            }

            Cmd.StartMoveUserCmd cmd = new Cmd.StartMoveUserCmd();
            cmd.charid = mID;
            Vector3 newMoveVec = mVecPosAim;
            // The aim position is limited by CheckMoveField and applied locally before being sent,
            // so the local and sent positions match.
            CheckMoveField(ref newMoveVec);
            SetMotionPos(newMoveVec, false);
            cmd.tpos = MatchTinyUtil.ConvertToMsgPos(newMoveVec, ref tempMoveCmdMsgPos);
            // The rotation is sent as an int, so fractional degrees are truncated.
            cmd.rotate = (int)mfRotateAim;
            SingletonO<NetClient>.Instance.Client_SendCommand<Cmd.StartMoveUserCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.START_MOVE_USER_CMD, cmd);
            SingletonO<CharManager>.Instance.resetSendWalkMsg();
        }
    }
    #endregion
}
