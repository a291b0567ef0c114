/*
 * Handles the controlled player's contact checks for blocks and box-outs, and the state handlers
 * for block-out, box-out, catch, celebration, check, collision and crossover. On the local
 * character (isMe), a check or input event picks a skill type, enters a state, plays a skill
 * animation and usually sends a command. Remote copies receive these through the rev* methods and
 * replay the same state and animation without sending again. Moves that follow a curve set a
 * ground-level start and end point and then call setPositionChange before the animation plays. The
 * chosen animation is kept in fields such as mBoxOutEnum and mCollisionEnum so that the Loop
 * handlers can call playSkillAnimation again. A spare ball object, EnterGameBasketBall, is created
 * on first need and released only by DestroyEnterGameBasketBall.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cmd;

//球员类
public partial class Character
{
    /// <summary>
    /// Runs only for the local character and scans every other character that is closer than 1 unit
    /// on the ground plane. Moving and standing players are ignored. A dunking or alley-oop player
    /// can end in a dunk block or a knock-to-ground, and a layup player can end only in a dunk
    /// block. Both paths use b_BlockBallEventExc and clear it after one use, so later characters in
    /// the same pass do nothing until the flag is set again.
    /// </summary>
    private void Collision_Block(float delta)
    {
        // A block that steals the ball skips every contact check.
        if (mBlockEnum == Cmd.CharSkillTypeEnum.BlockToStealBall)
        {
            // 盖帽偷断，不发生冲撞
            return;
        }

        // Remote copies do not test contacts themselves. Their collision arrives through
        // revCollisionCmd.
        if (!isMe)
        {
            // 非主角, 交由主角处理
            return;
        }
        List<Character> characters = CharManager.Instance.getListCharacters();
        for (int i = 0; i < characters.Count; i++)
        {
            Character tempCharacter = characters[i];
            // Matching by ID skips the character itself.
            if (mID == tempCharacter.mID)
            {
                continue;
            }
            // Height is zeroed so a jumping player is measured by horizontal distance only. For
            // example, (0,0,0) against (0.6,2,0.8) gives exactly 1.0, which fails the < 1.0 test
            // below.
            Vector3 dirA2B = mVecPos - tempCharacter.mVecPos;
            dirA2B.y = 0.0f;
            float distance = dirA2B.magnitude;
            dirA2B.Normalize();

            // Points from this defender toward the other player and is used for the facing test.
            Vector3 DriectionTank = tempCharacter.mVecPos - mVecPos;	// 进攻方朝向
            DriectionTank.y = 0.0f;
            DriectionTank.Normalize();
            if (distance < 1.0f)
            {
                // Standing or moving players can never be knocked into a collision by a block.
                if (tempCharacter.mCurState == Cmd.CHARACTER_STATE.STATE_MOVE || tempCharacter.mCurState == Cmd.CHARACTER_STATE.STATE_STAND)  //状态不是扣篮，上篮，盖帽，就return出去
                {
                    continue;
                }
                else if (tempCharacter.mCurState == Cmd.CHARACTER_STATE.STATE_DUNK
                   || tempCharacter.mCurState == Cmd.CHARACTER_STATE.STATE_ALLYOOP)
                {
                    // The whole outcome, including the probability roll, is decided only while the
                    // flag is set.
                    if (b_BlockBallEventExc)    //比赛非玩家device时, 其他机器上包中只有球的运行轨迹, 没有盖帽信息
                    {
                        // The defender must face the attacker, with their facing and the line to
                        // the attacker less than 45 degrees apart.
                        if (Vector3.Angle(mVecDir, DriectionTank) < 45.0f)  //防守人员，移动方向，与2点方向小于45度        
                        {
                            /*
                            * 这种盖飞有几率是直接盖在球上，几率是CharacterA的“防守盖飞”属性值留空。
                            * “盖飞”计算公式：
                            * 
                            * 盖飞几率 =（±）[(对手“扣篮”属性值¸自己“盖飞”属性值 ×37.5-12.5)］
                            *  
                            * 盖到球的几率 = 盖飞几率
                            */

                            float fProb = (tempCharacter.StatStr / StatStr * 37.5f - 12.5f);
                            // The chance rises with the attacker's StatStr against the defender's.
                            // With 80 against 60, the value is 80/60*37.5-12.5 = 37.5; with equal
                            // stats it is 25.
                            if (DecideProb(fProb))
                            {
                                // Moves back 1.6 units along the defender's facing. For example,
                                // facing (0,0,1) at the origin, the target is (0,0,-1.6).
                                Vector3 posBlockTarget = mVecPos - mVecDir * 1.6f;
                                StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionDunkBlock, MatchTinyUtil.SendMsgPos(posBlockTarget));
                            }
                            else if (isCoachSkill(RalveRix.CoachSkill.Skill_Defence_DriveIn, fProb))
                            {
                                // The coach skill gets a second chance with the same fProb and
                                // gives the same dunk-block result as a successful roll.
                                Vector3 posBlockTarget = mVecPos - mVecDir * 1.6f;
                                StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionDunkBlock, MatchTinyUtil.SendMsgPos(posBlockTarget));
                            }
                            else
                            {
                                //Block to ground.
                                Vector3 posCollisionTarget = mVecPos - mVecDir * 3.8f;    //原先盖走
                                // When both chances fail, the defender is pushed 3.8 units back,
                                // more than twice the dunk-block distance.
                                StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionBlockToGround, MatchTinyUtil.SendMsgPos(posCollisionTarget));
                            }
                        }
                        // The flag is consumed even when the facing test failed and nothing
                        // happened.
                        b_BlockBallEventExc = false;
                    }
                }
                else if (tempCharacter.mCurState == Cmd.CHARACTER_STATE.STATE_LAYUP && !isIgnoreLayupCollision(tempCharacter.mCurStateType))
                {
                    // Layups of the types that isIgnoreLayupCollision accepts never reach this
                    // branch. There is no probability roll here: facing within 45 degrees always
                    // gives a dunk block.
                    if (b_BlockBallEventExc)    //比赛非玩家device时, 其他机器上包中只有球的运行轨迹, 没有盖帽信息
                    {
                        if (Vector3.Angle(mVecDir, DriectionTank) < 45.0f)
                        {
                            Vector3 posCollisionTarget = mVecPos - mVecDir * 1.6f;
                            StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionDunkBlock, MatchTinyUtil.SendMsgPos(posCollisionTarget));
                        }
                        // As in the dunk branch, one evaluation clears the flag.
                        b_BlockBallEventExc = false;
                    }
                }

            }
        }
    }

    /// <summary>
    /// Plays the block-out animation stored by revBeBlockedCmd again.
    /// </summary>
    public void StateFlow_BlockOutLoop()
    {
        playSkillAnimation((int)mBlockOutEnum, 1.0f, false);
    }

    /// <summary>
    /// The block type always comes from the command. A curve is set up only when tgtPos is present;
    /// without one the animation plays in place.
    /// </summary>
    public void revBeBlockedCmd(Cmd.BeBlockedCmd cmd)
    {
        mBlockOutEnum = (Cmd.CharSkillTypeEnum)cmd.beblockedtype;

        if (cmd.tgtPos != null)
        {
            // Both ends are flattened to y = 0, so the curve runs along the floor even if the
            // player was airborne.
            Vector3 startPos = mVecPos;
            startPos.y = 0.0f;
            Vector3 endPos = MatchTinyUtil.ReceiveServerVec(cmd.tgtPos);
            endPos.y = 0.0f;

            setCurveSourcePos((int)mBlockOutEnum, startPos);
            setCurveEndPos((int)mBlockOutEnum, endPos);
            // Called after both curve ends are set, in the same order as the other curve-driven
            // handlers here.
            setPositionChange();
        }

        // The state starts after the curve, so the first animation frame already has its
        // endpoints.
        StateFlow_BlockOutStart();
    }

    public void StateFlow_BlockOutStart()
    {
        if (isMe)
        {
            /*
             *比赛是从doubleteam慢速变化到非doubleteam, 而盖帽是从非doubleteam画面到被盖中singlecharCam 画面来解释的.
             *所以盖帽动作开始, 马上停止doubleteam. (cameraSys逻辑是开始解除的, 此处解除强制)
             */
            CameraSys.Instance.StopDunkModeAtOnce();
        }
        // Entering STATE_BLOCKOUT comes before the animation, matching every other Start handler
        // in this file.
        RecvState(Cmd.CHARACTER_STATE.STATE_BLOCKOUT);

        playSkillAnimation((int)mBlockOutEnum, 1.0f, false);
    }

    /// <summary>
    /// Three gates, in this order: the global BoxOut switch, whether the skill is fitted, and then
    /// local control, a normal state and m_bCanBoxOut. It always starts with the default
    /// BoxOutStand type.
    /// </summary>
    public void Event_BoxOut()
    {
        if (!SkillConfig.BoxOut)
        {
            return;
        }
        if (!isSkillFitOut((UInt64)RalveRix.SkillNormal_1.Skill_Boxout, RalveRix.SkillType.SkillNormal))
        {
            return;
        }
        if (isMe && CharManager.IsNormalState(mCurState) && m_bCanBoxOut)
        {
            StateFlow_BoxOutStart();
        }
    }

    /// <summary>
    /// Turns to the yaw that Basketery gives for the current position, then sends that aim rotation
    /// with the type and position. The rotation is cast to int and loses its fraction; for example,
    /// 37.9 is sent as 37.
    /// </summary>
    public void SendState_BoxOutAnim()
    {
        SetMotionRotate(Basketery.Instance.GetYaw(mVecPos), false);

        BoxOutAnimCmd cmd = new BoxOutAnimCmd();
        cmd.charid = mID;
        cmd.animtype = (int)mBoxOutEnum;
        cmd.fRotate = (int)mfRotateAim;
        cmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
        NetClient.Instance.Client_SendCommand<BoxOutAnimCmd>((UInt16)Cmd.Command.SCENE_USER_PROTOCMD, (UInt16)Cmd.SceneUserParam.BOX_OUT_ANIM_CMD, cmd);
    }

    /// <summary>
    /// The local character has already applied its own box-out, so only remote copies act on the
    /// echo.
    /// </summary>
    public void revBoxOutAnimCmd(Cmd.BoxOutAnimCmd cmd)
    {
        if (isMe)
        {
            return;
        }

        RecvState(Cmd.CHARACTER_STATE.STATE_BOXOUT);
        // The type is stored before SetMotionRotate and SetMotionPos, and playBoxOutAnim reads it
        // afterward.
        mBoxOutEnum = (Cmd.CharSkillTypeEnum)cmd.animtype;
        SetMotionRotate(cmd.fRotate, false);
        SetMotionPos(MatchTinyUtil.ReceiveServerVec(cmd.curPos), false);

        playBoxOutAnim();
    }

    private void playBoxOutAnim()
    {
        playSkillAnimation((int)mBoxOutEnum, 1.0f, false);
    }

    /// <summary>
    /// The type is stored before SendState_BoxOutAnim so the command carries the new type. Callers
    /// without an argument get BoxOutStand.
    /// </summary>
    public void StateFlow_BoxOutStart(Cmd.CharSkillTypeEnum eType = Cmd.CharSkillTypeEnum.BoxOutStand)
    {
        RecvState(Cmd.CHARACTER_STATE.STATE_BOXOUT);
        mBoxOutEnum = eType;
        SendState_BoxOutAnim();

        playBoxOutAnim();
    }

    /// <summary>
    /// True with no play role, or in the offence or defence role while the ball state is a shot or
    /// a lost ball. Any other role value, such as FSM_PLAY_ATTACK used by crossovers, gives false.
    /// </summary>
    private bool m_bCanBoxOut
    {
        get
        {
            return (mFSMPlay == FSM_PLAY.FSM_PLAY_NONE || (mFSMPlay == FSM_PLAY.FSM_PLAY_OFFENCE && (mBallState == BALL_STATE.STATE_USEBALL_SHOOT || mBallState == BALL_STATE.STATE_LOSEBALL)) || (mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE && (mBallState == BALL_STATE.STATE_USEBALL_SHOOT || mBallState == BALL_STATE.STATE_LOSEBALL)));
        }
    }
    public void StateFlow_BoxOutLoop()
    {
        if (isMe)
        {
            // With no move key held, eType stays BoxOutStand, so releasing the keys switches back
            // to the standing box-out.
            int keyDown = 0;
            CharSkillTypeEnum eType = CharSkillTypeEnum.BoxOutStand;
            if (IsMoveKeyDown(ref keyDown))
            {
                float speed = 0;
                Vector3 dir = GetMoveKeyInputDir(keyDown, ref speed);
                // The input direction is classified relative to the rim, so "front" means toward
                // the rim and not toward the camera.
                DirEnum destDir = GetPostDirection(dir, mVecPos, mRimPos);
                switch (destDir)
                {
                    case DirEnum.DIR_POST_FRONT:
                        {
                            eType = CharSkillTypeEnum.BoxOutMoveForward;
                        }
                        break;
                    case DirEnum.DIR_POST_BACK:
                        {
                            eType = CharSkillTypeEnum.BoxOutMoveBackward;
                        }
                        break;
                    // DIR_POST_LEFT selects BoxOutMoveRightward, and DIR_POST_RIGHT selects
                    // BoxOutMoveLeftward.
                    case DirEnum.DIR_POST_LEFT:
                        {
                            eType = CharSkillTypeEnum.BoxOutMoveRightward;
                        }
                        break;
                    case DirEnum.DIR_POST_RIGHT:
                        {
                            eType = CharSkillTypeEnum.BoxOutMoveLeftward;
                        }
                        break;
                }
            }

            // The box-out restarts only when the type changes, so a command goes out once per
            // change rather than every frame.
            if (eType != mBoxOutEnum)
            {
                StateFlow_BoxOutStart(eType);
            }
        }

        // 状态有可能在上一条If判断里改变，所以这条必须在那条后面
        playBoxOutAnim();

        // Only the types that isSkillTypeCanMove accepts let excMoveAct move the character; the
        // standing type stays put.
        if (isSkillTypeCanMove(mBoxOutEnum))
        {
            excMoveAct();
        }
    }

    /// <summary>
    /// Remote copies leave this state only through received commands.
    /// </summary>
    public void StateFlow_BoxOutStop()
    {
        if (!isMe)
        {
            return;    //非自己操作角色
        }

        // A held move key goes straight into running, so the player does not stop for a frame.
        if (IsMoveKeyDown() == true)
        {
            revToMoveState();   //进入跑步状态
        }
        else
        {
            revToStandState();
        }
    }

    public void StateFlow_BoxOutEnd()
    {

    }

    // 碰撞盒出检测
    /// <summary>
    /// 暂时只支持boxout抗干扰后抢球
    /// 每帧调用
    /// </summary>
    /// <param name="fTimeDelta"></param>
    public void Collision_BoxOut(float fTimeDelta)
    {
        // A contact here needs all of the following: another player closer than 1 unit who is also
        // in STATE_BOXOUT, a held move key, that player within 80 degrees of this one's facing,
        // and that player in the front region toward the rim.
        if (!isMe)  // 非主角交由主角处理
        {
            return;
        }

        Vector3 PointOther = Vector3.zero;
        Vector3 PointMySelf = Vector3.zero;
        float DisTance = 0.0f;
        List<Character> characters = CharManager.Instance.getListCharacters();
        for (int i = 0; i < characters.Count; i++)
        {
            Character eachChar = characters[i];
            if (mID == eachChar.mID)
            {
                continue;
            }
            CHARACTER_STATE eState = eachChar.mCurState;

            PointOther = eachChar.mVecPos;
            PointMySelf = mVecPos;
            PointMySelf.y = 0.0f;
            // Points from the other player back toward this one and is later used to push this one
            // away.
            Vector3 MyVecToOtherVec = PointMySelf - PointOther;
            MyVecToOtherVec.y = 0.0f;
            DisTance = MyVecToOtherVec.magnitude;
            MyVecToOtherVec.Normalize();

            if (DisTance < 1.0f)
            {
                Vector3 EnemyVecNor;
                float theta;
                EnemyVecNor = PointOther - this.mVecPos;
                // The angle between this character's facing and the line to the other player.
                theta = Vector3.Angle(EnemyVecNor, this.mVecDir);
                if (eState == CHARACTER_STATE.STATE_BOXOUT)
                {
                    int keyDown = 0;
                    if (IsMoveKeyDown(ref keyDown))
                    {
                        //方向向量以rim向量为基准
                        Vector3 retPos = mRimPos;
                        retPos.y = 0.0f;
                        // Pushing toward the rim is the reference direction for deciding whether
                        // the other player is in front.
                        Vector3 DirTarget = retPos - mVecPos;
                        DirTarget.Normalize();

                        if (theta < 80f)
                        {
                            if (GetDirection2Dir(DirTarget, mVecPos, eachChar.mVecPos) == DirEnum.DIR_POST_FRONT)
                            {
                                float prob = 0.0f;
                                // Uses the other player's StatStr and StatRebound against this
                                // player's own StatStr.
                                PROB_BOXOUT_BOXOUT_COLL(eachChar.StatStr, eachChar.StatRebound,
                                   StatStr, out prob);

                                if (DecideProb(prob))
                                {
                                    // 寇驰的技能会造成碰撞事件失败。
                                    //【抗对抗】：Auto不会做前冲。随机增加碰撞几率（技能值*随机增加几率）
                                    if (isCoachSkill(RalveRix.CoachSkill.Skill_BoxOut_Resist, prob))
                                    {
                                        // A resisting coach skill cancels only this pair; the loop
                                        // goes on to the remaining characters.
                                        continue;
                                    }

                                    // Turns to face the other player before the collision starts,
                                    // so the sent rotation matches.
                                    SetMotionRotate(GetYawTracePos(eachChar.mVecPos), false);

                                    // Places the stand point 2 units from this player, on the side
                                    // away from the other one. For example, with self at (0,0,0)
                                    // and the other at (0.5,0,0), the direction is (-1,0,0) and
                                    // the point is (-2,0,0).
                                    Vector3 collisionStandPos = mVecPos + MyVecToOtherVec * 2.0f;
                                    collisionStandPos.y = 0.0f;
                                    // Passing the other character and prob makes
                                    // StateFlow_CollisionStart send a collision log.
                                    StateFlow_CollisionStart(Cmd.CharSkillTypeEnum.CollisionStand, MatchTinyUtil.SendMsgPos(collisionStandPos), eachChar, prob);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Example: if the other player has StatStr 70 and StatRebound 50 and this player has StatStr
    /// 60, the chance is (99+60-60)*0.3 = 29.7 before NewBieFriendly may change it through the ref.
    /// </summary>
    private void PROB_BOXOUT_BOXOUT_COLL(float other_statstr, float other_statrebound, float me_statstr, out float fProb)
    {
        //盒对盒的计算方法：
        //盒对盒几率 =（99 + （对抗方“篮下单打FGSTR”属性值’ + 对抗方“篮下单打FGSTR”属性值） ¸ 2 – 自己的“篮下单打FGSTR”属性值 ）* 0.3 
        fProb = (99.0f + (other_statstr + other_statrebound) * 0.5f - me_statstr) * 0.3f;
        NewBieFriendly.CheckCollisionDownProb(this, ref fProb);
    }

    /// <summary>
    /// Plays the catch animation stored by revCatchFreeCmd again.
    /// </summary>
    public void StateFlow_CatchLoop()
    {
        playSkillAnimation((int)mCatchEnum, 1.0f, false);
    }

    public void revCatchFreeCmd(Cmd.CatchBallInfoCmd cmd)
    {
        // The state is set before any movement, so the positions below apply inside STATE_CATCH.
        RecvState(Cmd.CHARACTER_STATE.STATE_CATCH);
        mCatchEnum = (Cmd.CharSkillTypeEnum)cmd.animtype;
        SetMotionRotate(cmd.fRotate, false);
        // Only the two floor pick-up types slide along a curve; every other catch jumps to the
        // server position.
        if (mCatchEnum == Cmd.CharSkillTypeEnum.CatchPickUpBallFloor || mCatchEnum == CharSkillTypeEnum.CatchMovePickUpMiddle)
        {
            Vector3 curPos = mVecPos;
            curPos.y = 0.0f;
            Vector3 endPos = MatchTinyUtil.ReceiveServerVec(cmd.tgtPos);
            endPos.y = 0.0f;
            // Equals compares the components exactly, so only identical points get the nudge.
            if (curPos.Equals(endPos))
            {
                // 起点与终点相同时播放曲线会报异常，稍作偏移
                curPos.z += 0.01f;
            }
            setCurveSourcePos((int)mCatchEnum, curPos);
            setCurveEndPos((int)mCatchEnum, endPos);
            setPositionChange();
        }
        else
        {
            SetMotionServerPos(cmd.tgtPos, false);
        }
        playSkillAnimation((int)mCatchEnum, 1.0f, false);
    }

    /// <summary>
    /// StateFlow_CelebrateStart and revMVPAnimation always reset the flag behind this property to
    /// false.
    /// </summary>
    public bool isGoalIn
    {
        get { return m_bIsGoalIn; }
        set { m_bIsGoalIn = value; }
    }

    /// <summary>
    /// Resets the goal flag and the camera-focus flag together.
    /// </summary>
    private void ClearCelebrateParam()
    {
        m_bIsGoalIn = false;
        mbIsCameraFocus = false;
    }

    public void revCelebrateSingle(Cmd.MovieType movietype)
    {
        // A player in flight is first put on the floor, so the celebration does not start in the
        // air.
        if (mIsInFly)
        {
            Vector3 curPos = mVecPos;
            curPos.y = 0.0f;
            SetMotionPos(curPos, true);
        }
        // The three single-highlight movie types select three celebrations; any other type falls
        // back to the first.
        if (movietype == Cmd.MovieType.MOVIE_TYPE_SIGLE_HIGH1)
        {
            StateFlow_CelebrateStart(Cmd.CharSkillTypeEnum.ShowVictoryCelebrate);

        }
        else if (movietype == Cmd.MovieType.MOVIE_TYPE_SIGLE_HIGH2)
        {
            StateFlow_CelebrateStart(Cmd.CharSkillTypeEnum.ShowVictoryCelebrate1);
        }
        else if (movietype == Cmd.MovieType.MOVIE_TYPE_SIGLE_HIGH3)
        {
            StateFlow_CelebrateStart(Cmd.CharSkillTypeEnum.ShowVictoryCelebrate2);
        }
        else
            StateFlow_CelebrateStart(Cmd.CharSkillTypeEnum.ShowVictoryCelebrate);

    }

    /// <summary>
    /// The four entrance types EnterGuest2, EnterHost3, EnterHost4 and EnterFtf3 get a copy of the
    /// match ball. The copy is placed at the local origin under the parent of the ball link and is
    /// made only if no copy exists yet.
    /// </summary>
    public void revEnterAnimation(Cmd.CharSkillTypeEnum mCharSkillTypeEnum)
    {
        if (mIsInFly)
        {
            Vector3 curPos = mVecPos;
            curPos.y = 0.0f;
            SetMotionPos(curPos, true);
        }

        if ((mCharSkillTypeEnum == Cmd.CharSkillTypeEnum.EnterGuest2 || mCharSkillTypeEnum == CharSkillTypeEnum.EnterHost3 || mCharSkillTypeEnum == CharSkillTypeEnum.EnterHost4 || mCharSkillTypeEnum == CharSkillTypeEnum.EnterFtf3) && EnterGameBasketBall == null)
        {
            EnterGameBasketBall = GameObject.Instantiate(BasketBall.Instance.BasketBallTransform.gameObject);
            EnterGameBasketBall.transform.parent = mBallLink.transform.parent;
            EnterGameBasketBall.transform.localPosition = Vector3.zero;
        }
        StateFlow_CelebrateStart(mCharSkillTypeEnum);
    }

    /// <summary>
    /// Same as StateFlow_CelebrateStart, but with a settable animation speed and the same floor
    /// snap as the other celebration receivers.
    /// </summary>
    public void revMVPAnimation(Cmd.CharSkillTypeEnum mCharSkillTypeEnum, float fSpeedScale = 1.0f)
    {
        if (mIsInFly)
        {
            Vector3 curPos = mVecPos;
            curPos.y = 0.0f;
            SetMotionPos(curPos, true);
        }

        m_bIsGoalIn = false;
        mCelebrateEnum = mCharSkillTypeEnum;
        RecvState(Cmd.CHARACTER_STATE.STATE_CELEBRATE);

        playSkillAnimation((int)mCelebrateEnum, fSpeedScale, false);
    }

    /// <summary>
    /// On first use it copies the match ball and hides the copy's first child, if it has one. On
    /// later calls it only re-parents the existing copy and resets it to the local origin. Either
    /// way, the same object is returned.
    /// </summary>
    public GameObject MVPCameraBindBall()
    {
        if (EnterGameBasketBall == null)
        {
            EnterGameBasketBall = GameObject.Instantiate(BasketBall.Instance.BasketBallTransform.gameObject);
            EnterGameBasketBall.transform.parent = mBallLink.transform.parent;
            EnterGameBasketBall.transform.localPosition = Vector3.zero;
            if (EnterGameBasketBall.transform.childCount >= 1)
            {
                Transform trans = EnterGameBasketBall.transform.GetChild(0);
                trans.gameObject.SetActive(false);
            }
        }
        else
        {
            EnterGameBasketBall.transform.parent = mBallLink.transform.parent;
            EnterGameBasketBall.transform.localPosition = Vector3.zero;
        }

        return EnterGameBasketBall;
    }

    //褒奖摄影机完毕后，解除绑定。
    public void DestroyEnterGameBasketBall()
    {
        // Setting the field to null makes the next MVPCameraBindBall or entrance animation build a
        // fresh copy.
        if (EnterGameBasketBall != null)
        {
            GameObject.Destroy(EnterGameBasketBall);
            EnterGameBasketBall = null;
        }
    }

    //结束动画后，把球与角色解除关系。
    public void SeperateBasketBall()
    {
        // The reference is kept after un-parenting, so DestroyEnterGameBasketBall can still remove
        // the object.
        if (EnterGameBasketBall != null)
        {
            EnterGameBasketBall.transform.parent = null;
        }
    }

    public void revCelebrateTeam(Cmd.MovieType movietype)
    {

    }

    /// <summary>
    /// Maps the shot result to a tween index, with 0 for unlisted results. A dunk also hides the
    /// ball trail.
    /// </summary>
    public void PlayTweenSprite(Cmd.TeamScoreInfoCmd cmd)
    {
        int nTweenIndex = 0;
        switch (cmd.resultEffect)
        {
            case ShootResultEffect.SHOOT_RESULT_GOALUNDER:
                nTweenIndex = 0;
                break;
            case ShootResultEffect.SHOOT_RESULT_MIDDLE:
                nTweenIndex = 5;
                break;
            case ShootResultEffect.SHOOT_RESULT_LAYUP:
                nTweenIndex = 8;
                break;
            case ShootResultEffect.SHOOT_RESULT_DUNK:
                nTweenIndex = 7;
                SingletonO<BasketBallTrailController>.Instance.TriggerHideTrail();
                break;
            case ShootResultEffect.SHOOT_RESULT_TIPIN:
                nTweenIndex = 0;
                break;
            case ShootResultEffect.SHOOT_RESULT_3POINT:
                nTweenIndex = 6;
                break;
            default: nTweenIndex = 0; break;
        }
    }

    /// <summary>
    /// The common entry point for every celebration: it clears the goal flag, stores the type,
    /// enters STATE_CELEBRATE and plays the animation once at normal speed.
    /// </summary>
    public void StateFlow_CelebrateStart(Cmd.CharSkillTypeEnum eSkillType)
    {
        m_bIsGoalIn = false;
        mCelebrateEnum = eSkillType;
        RecvState(Cmd.CHARACTER_STATE.STATE_CELEBRATE);
        playSkillAnimation((int)mCelebrateEnum, 1.0f, false);
    }

    public void StateFlow_CelebrateLoop() { }

    /// <summary>
    /// PlayEvaluate later reads the stored rating.
    /// </summary>
    public void revToEvaluaType(Character.EvaluatType evtype)
    {
        cbType = evtype;
    }

    public void PlayEvaluate()
    {
        // An MVP rating binds the spare ball before its celebration. A "better" or "good" rating
        // plays its own clip, and any other value plays nothing.
        if (cbType == Character.EvaluatType.mvp)
        {
            MVPCameraBindBall();
            StateFlow_CelebrateStart(Cmd.CharSkillTypeEnum.OverTimeGame6);
        }
        else if (cbType == Character.EvaluatType.better)
        {
            StateFlow_CelebrateStart(Cmd.CharSkillTypeEnum.OverTimeGame7);

        }
        else if (cbType == Character.EvaluatType.good)
        {
            StateFlow_CelebrateStart(Cmd.CharSkillTypeEnum.OverTimeGame8);
        }
    }

    public void PlayThumUPCelebrate()
    {
        DestroyEnterGameBasketBall();
        // Range with int arguments excludes the maximum, so the value is 0 or 1, giving a 50/50
        // choice between the two celebrations.
        int probability = UnityEngine.Random.Range(0, 2);
        if (probability > 0)
        {
            StateFlow_CelebrateStart(Cmd.CharSkillTypeEnum.ShowVictoryCelebrate);
        }
        else
        {
            StateFlow_CelebrateStart(Cmd.CharSkillTypeEnum.ShowVictoryCelebrate1);
        }
    }

    public void PlayThumUPChangeShow()
    {
        StateFlow_CelebrateStart(Cmd.CharSkillTypeEnum.ShowVictoryCelebrate2);
    }

    public void StateFlow_CelebrateEnd()
    {
        // During an evaluation, the end of a celebration chains into the rating animation.
        if (MatchSys.Instance.isInEvaluuation)
            PlayEvaluate();
    }

    public void revCheckAnimCmd(Cmd.CheckAnimCmd cmd)
    {
        // The four listed check types move along a curve from the current ground position; every
        // other type jumps to the server position.
        RecvState(Cmd.CHARACTER_STATE.STATE_CHECK);
        mCheckEnum = (Cmd.CharSkillTypeEnum)cmd.animType;
        if (mCheckEnum == Cmd.CharSkillTypeEnum.CheckInStepBack || mCheckEnum == Cmd.CharSkillTypeEnum.CheckInBackGround
            || mCheckEnum == Cmd.CharSkillTypeEnum.CheckInLeftByPower || mCheckEnum == Cmd.CharSkillTypeEnum.CheckInRightByPower)
        {
            Vector3 currPos = mVecPos;
            currPos.y = 0.0f;

            setCurveSourcePos((int)mCheckEnum, currPos);
            setCurveEndPos((int)mCheckEnum, cmd.tgtPos);
            setPositionChange();
        }
        else
        {
            SetMotionServerPos(cmd.tgtPos, false);
        }
        playSkillAnimation((int)mCheckEnum, 1.0f, false);
        // The guide event for the background check fires after its animation has started.
        if (mCheckEnum == CharSkillTypeEnum.CheckInBackGround)
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)EventId.Aim_Finish_Use_For_GuidePoint_BackGround));
        }
    }

    public void StateFlow_CheckLoop()
    {
        playSkillAnimation((int)mCheckEnum, 1.0f, false);
    }

    public void StateFlow_CheckEnd()
    {
        // Only the power-ready check can chain into a face-up, and only when FaceUp is enabled,
        // the skill is fitted, the character is local and jump-front is held.
        if (mCheckEnum == Cmd.CharSkillTypeEnum.CheckInByPowerReady)
        {
            if (SkillConfig.FaceUp && isMe && isSkillFitOut((UInt64)RalveRix.SkillNormal_1.Skill_FaceUp, RalveRix.SkillType.SkillNormal) && IsKeyDown(KEYS.KB_JUMPFRONT))
            {
                StateFlow_FaceUpStart();
                return;
            }
        }

        // Every other case ends the check through animFinishKeepAct.
        animFinishKeepAct();
    }

    #region 冲撞

    /// <summary>
    /// skillType: 碰撞类型
    /// rate:概率
    /// </summary>
    /// <param name="skillType"></param>
    /// <param name="rate"></param>
    public void StateFlow_CollisionStart(Cmd.CharSkillTypeEnum skillType, Cmd.MsgPos collPos = null, Character other = null, float rate = 0f)
    {
        // A log is sent only when the other character is given. Box-out collisions pass it, while
        // block collisions and remote replays do not.
        if (other != null)
        {
            SendCollisionLogCountCmd(other, rate, skillType);
        }
        mCollisionEnum = skillType;
        RecvState(Cmd.CHARACTER_STATE.STATE_COLLISION);
        // CollisionMoveEd jumps straight to the position and restarts the timer used by
        // StateFlow_CollisionLoop. Other types slide along a curve when a position is given, or
        // stay in place when it is null.
        if (mCollisionEnum == Cmd.CharSkillTypeEnum.CollisionMoveEd)
        {
            CollisionBackPos(collPos);
            collisionElpasedTime = 0.0f;
        }
        else if (collPos != null)
        {
            Vector3 startPos = mVecPos;
            startPos.y = 0.0f;
            Vector3 endPos = MatchTinyUtil.ReceiveServerVec(collPos);
            endPos.y = 0.0f;

            setCurveSourcePos((int)mCollisionEnum, startPos);
            setCurveEndPos((int)mCollisionEnum, endPos);
            setPositionChange();
        }

        // Remote replays come in through revCollisionCmd with isMe false, so they never send the
        // command again.
        if (isMe)
        {
            // 是自己,此时发送数据
            StateFlow_SendCollisionCmd(collPos);
        }
        playCollisionAnim();
    }

    private void SendCollisionLogCountCmd(Character other, float rate, Cmd.CharSkillTypeEnum eSkill)
    {
        // The states are sent as ints and rate is truncated; for example, 29.7 is sent as 29.
        CollisionDownLogCmd cmd = new CollisionDownLogCmd();
        cmd.collisioner = mName;
        cmd.animtype = (int)mCurState;
        cmd.destname = other.mName;
        cmd.destanimtype = (int)other.mCurState;
        cmd.rate = (int)rate;
        cmd.collisiontype = (int)eSkill;
        NetClient.Instance.Client_SendCommand<CollisionDownLogCmd>((UInt16)Cmd.Command.SCENE_USER_PROTOCMD, (UInt16)Cmd.SceneUserParam.COLLISION_DOWN_LOG_CMD, cmd);
    }
    //冲撞产生的目标点坐标
    public void StateFlow_SendCollisionCmd(Cmd.MsgPos target)
    {
        // Sends the skill, current position, aim rotation and target, so remote copies can replay
        // the collision through revCollisionCmd.
        CollisionOccurCmd cmd = new CollisionOccurCmd();
        cmd.collisioner = mID;
        cmd.state = Cmd.CHARACTER_STATE.STATE_COLLISION;
        cmd.skill = (int)mCollisionEnum;
        cmd.curPos = MatchTinyUtil.ConvertToMsgPos(mVecPos, ref tempCollisionCmdMsgPos);
        cmd.rotate = (int)mfRotateAim;
        cmd.collPos = target;

        NetClient.Instance.Client_SendCommand<CollisionOccurCmd>((UInt16)Cmd.Command.SCENE_USER_PROTOCMD, (UInt16)Cmd.SceneUserParam.COLLISION_OCCUR_CMD, cmd);
    }

    public void StateFlow_CollisionLoop()
    {
        playCollisionAnim();

        collisionElpasedTime += Time.deltaTime;

        // Only CollisionMoveEd can be left early with a move key, and only after more than 0.1
        // seconds in the state.
        if (mCollisionEnum == Cmd.CharSkillTypeEnum.CollisionMoveEd && collisionElpasedTime > 0.1)
        {
            //OnKeyDown会被连着调用，所以特此补坑时间间隔，避免一次报2个包
            if (true == IsMoveKeyDown())
            {
                collisionElpasedTime = 0f;
                revToMoveState();
            }
        }
    }

    /// <summary>
    /// 冲撞撞击到角色，服务器反指令，模拟冲撞动作
    /// </summary>
    /// <param name="cmd"></param>
    public void revCollisionCmd(Cmd.CollisionOccurCmd cmd)
    {
        // Applies the sent rotation first, then replays with no other character and rate 0, so no
        // log is sent.
        if (!isMe)
        {
            SetMotionRotate(cmd.rotate, false);
            StateFlow_CollisionStart((Cmd.CharSkillTypeEnum)cmd.skill, cmd.collPos, null, 0.0f);
        }
    }

    private void playCollisionAnim()
    {
        playSkillAnimation((int)mCollisionEnum, 1.0f, false);
    }

    public void StateFlow_CollisionEnd()
    {
        // Resets the timer so the next collision starts counting from zero.
        collisionElpasedTime = 0f;
        animFinishKeepAct();
    }

    public void CollisionBackPos(Cmd.MsgPos pos)
    {
        // A null position leaves the character where it is.
        if (pos != null)
        {
            SetMotionServerPos(pos, false);
        }
    }

    /// <summary>
    /// 丢球
    /// </summary>
    private void StateFlow_SendLoseBallCmd()
    {
        Cmd.CollisionDropBallCmd cmd = new Cmd.CollisionDropBallCmd();
        cmd.charid = mID;
        Vector3 pos = mVecPos;
        // The drop height is (mHeight/4 - 10)/100. For example, a height of 200 gives (50-10)/100
        // = 0.4.
        pos.y = (mHeight / 4.0f - 10f) / 100.0f;
        cmd.pos = MatchTinyUtil.SendMsgPos(pos);
        cmd.speedvec = MatchTinyUtil.SendMsgPos(new Vector3(0.0f, 0.0f, 0.0f));
        NetClient.Instance.Client_SendCommand<Cmd.CollisionDropBallCmd>((UInt16)Cmd.Command.SCENE_USER_PROTOCMD, (UInt16)Cmd.SceneUserParam.COLLISION_DROP_BALL_CMD, cmd);
        // Looks up this character again by its own ID to pass its avatar model to the fly-ball
        // event.
        CEventMgr.Instance.TriggerEvent(new CGameEvent((int)EventId.Event_Collision_Content_Fly_Ball, CharManager.Instance.getCharacter(mID).mAvatar.avatarModel));    //球碰冲开始后，球触碰效果
    }

    /// <summary>
    /// 碰撞回归正常站立状态
    /// </summary>
    public void StateFlow_CollisionToStand(Character CollisionTarget = null, bool check = true, float standTime = 1.0f)
    {
        // When pushing is enabled and check is true, a push stand is chosen, with a hand-specific
        // variant while holding the ball. Otherwise a plain stand is chosen: StandRight for the
        // left hand, StandLeft for the right, and without the ball a defensive or neutral stand
        // depending on the role.
        RecvState(Cmd.CHARACTER_STATE.STATE_STAND);
        if (GameSysManager.isCollisionPushEnable && check == true)
        {
            if (!hasBall)
            {
                mStandEnum = Cmd.CharSkillTypeEnum.CollisionStandPush;
            }
            else
            {
                if (m_eHandIndex == Character.HandIndex.HAND_LEFT)
                {
                    mStandEnum = Cmd.CharSkillTypeEnum.CollisionHasBallPushLeft;
                }
                else
                {
                    mStandEnum = Cmd.CharSkillTypeEnum.CollisionHasBallPushRight;
                }
            }

        }
        else
        {
            if (hasBall)
            {
                if (m_eHandIndex == Character.HandIndex.HAND_LEFT)
                {
                    mStandEnum = Cmd.CharSkillTypeEnum.StandRight;
                }
                else
                {
                    mStandEnum = Cmd.CharSkillTypeEnum.StandLeft;
                }
            }
            else
            {
                if (mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE || mFSMPlay == FSM_PLAY.FSM_PLAY_NONE)
                {
                    mStandEnum = Cmd.CharSkillTypeEnum.StandDefence;
                }
                else
                {
                    mStandEnum = Cmd.CharSkillTypeEnum.StandNone;
                }
            }
        }

        // Only a checked stand resets the move timer, using standTime.
        if (check)
        {
            ResetMoveElapsedTime(standTime);
        }
        // The stand command is sent on every call, whether or not check is set.
        SendStateCollisionStandCmd();
        playStandAnim();
    }

    public void SendStateCollisionStandCmd()
    {
        CollisionStandUserCmd cmd = new CollisionStandUserCmd();
        cmd.charid = mID;
        // Sends the aimed position mVecPosAim, not mVecPos.
        cmd.tpos = MatchTinyUtil.SendMsgPos(mVecPosAim);
        cmd.rotate = (int)mfRotateAim;
        cmd.statetype = (int)mStandEnum;
        NetClient.Instance.Client_SendCommand<CollisionStandUserCmd>((UInt16)Cmd.Command.SCENE_USER_PROTOCMD, (UInt16)Cmd.SceneUserParam.COLLISION_STAND_USER_CMD, cmd);
    }

    /// <summary>
    /// The remote mirror of SendStateCollisionStandCmd: it takes position and rotation from the
    /// command and then enters the standing state.
    /// </summary>
    public void revCollisionStandCmd(Cmd.CollisionStandUserCmd cmd)
    {
        if (isMe)
        {
            return;
        }

        SetMotionPos(MatchTinyUtil.ReceiveServerVec(cmd.tpos), false);
        SetMotionRotate(cmd.rotate, false);
        revToStandState();
    }
    #endregion

    #region 运球过人

    /// <summary>
    /// Re-enables dribble drives and resets the crossover timer.
    /// </summary>
    private void ClearCrossOverParam()
    {
        m_bDirveDrible = true;
        m_fCrossOverElapsedTime = 0.0f;
    }

    public ulong mDestCrossOverCharID
    {
        get { return m_uDestCrossOverCharID; }
        set { m_uDestCrossOverCharID = value; }
    }

    /// <summary>
    /// Requires the DriveIn switch, m_bDirveDrible, the attack role, a normal state and local
    /// control checked by ID.
    /// </summary>
    public void Event_CrossOver()
    {
        if (!SkillConfig.DriveIn)
        {
            return;
        }

        if (!m_bDirveDrible)
        {
            return;
        }

        if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK && CharManager.IsNormalState(m_eCurState) && CharManager.Instance.isMe(mID))
        {
            SendState_CrossOverAnim();
        }
    }

    public void SendState_CrossOverAnim()
    {
        // The target ID starts at 0 and is set only when a suitable front enemy exists.
        mDestCrossOverCharID = 0;
        // GetFrontEnemy is given the rim position and the values 45.0 and 2.2.
        Character frontCharWithSangle = GetFrontEnemy(mRimPos, 45.0f, 2.2f);
        if (frontCharWithSangle != null)
        {
            CHARACTER_STATE eState = frontCharWithSangle.mCurState;
            // Only a target that is standing, moving, facing up or disturbing gets its ID passed;
            // any other state passes 0.
            if (eState == Cmd.CHARACTER_STATE.STATE_STAND ||
            eState == Cmd.CHARACTER_STATE.STATE_MOVE ||
            eState == CHARACTER_STATE.STATE_FACEUP ||
            eState == CHARACTER_STATE.STATE_DISTURB)
            {
                // Under the goal, the drive keeps the current hand and uses DirveInUnderReady.
                if (mCharPosState == DirEnum.REGION_GOALUNDER)
                {
                    StateFlow_CrossOverStart(Cmd.CHARACTER_STATE.STATE_CROSSOVER, Cmd.CharSkillTypeEnum.DirveInUnderReady, frontCharWithSangle.mID, m_eHandIndex);
                }
                else
                {
                    // Elsewhere the hand flips before the call, so the new hand is sent. For
                    // example, LEFT becomes RIGHT with CrossOverChangeRight.
                    if (m_eHandIndex == HandIndex.HAND_LEFT)
                    {
                        m_eHandIndex = Character.HandIndex.HAND_RIGHT;
                        StateFlow_CrossOverStart(Cmd.CHARACTER_STATE.STATE_CROSSOVER, Cmd.CharSkillTypeEnum.CrossOverChangeRight, frontCharWithSangle.mID, m_eHandIndex);
                    }
                    else
                    {
                        m_eHandIndex = Character.HandIndex.HAND_LEFT;
                        StateFlow_CrossOverStart(Cmd.CHARACTER_STATE.STATE_CROSSOVER, Cmd.CharSkillTypeEnum.CrossOverChangeLeft, frontCharWithSangle.mID, m_eHandIndex);
                    }
                }
            }
            else
            {
                if (mCharPosState == DirEnum.REGION_GOALUNDER)
                {
                    StateFlow_CrossOverStart(Cmd.CHARACTER_STATE.STATE_CROSSOVER, Cmd.CharSkillTypeEnum.DirveInUnderReady, 0, m_eHandIndex);
                }
                else
                {
                    if (m_eHandIndex == HandIndex.HAND_LEFT)
                    {
                        m_eHandIndex = Character.HandIndex.HAND_RIGHT;
                        StateFlow_CrossOverStart(Cmd.CHARACTER_STATE.STATE_CROSSOVER, Cmd.CharSkillTypeEnum.CrossOverChangeRight, 0, m_eHandIndex);
                    }
                    else
                    {
                        m_eHandIndex = Character.HandIndex.HAND_LEFT;
                        StateFlow_CrossOverStart(Cmd.CHARACTER_STATE.STATE_CROSSOVER, Cmd.CharSkillTypeEnum.CrossOverChangeLeft, 0, m_eHandIndex);
                    }
                }
            }
        }
        else
        {
            // With no enemy in front, the same choice is made with target ID 0.
            if (mCharPosState == DirEnum.REGION_GOALUNDER)
            {
                StateFlow_CrossOverStart(Cmd.CHARACTER_STATE.STATE_CROSSOVER, Cmd.CharSkillTypeEnum.DirveInUnderReady, 0, m_eHandIndex);
            }
            else
            {
                if (m_eHandIndex == HandIndex.HAND_LEFT)
                {
                    m_eHandIndex = Character.HandIndex.HAND_RIGHT;
                    StateFlow_CrossOverStart(Cmd.CHARACTER_STATE.STATE_CROSSOVER, Cmd.CharSkillTypeEnum.CrossOverChangeRight, 0, m_eHandIndex);
                }
                else
                {
                    m_eHandIndex = Character.HandIndex.HAND_LEFT;
                    StateFlow_CrossOverStart(Cmd.CHARACTER_STATE.STATE_CROSSOVER, Cmd.CharSkillTypeEnum.CrossOverChangeLeft, 0, m_eHandIndex);
                }
            }
        }
    }

    #endregion

}
