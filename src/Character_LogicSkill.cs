/*
 * Handles the Character skill actions disturb, dive catch, drop ball and dunk, and how each is
 * started locally, sent to the server and replayed when the server's command comes back. Each
 * action follows the same path: an Event_ method checks config, game phase and current state. A
 * SendState_ or StateFlow_ method then enters the state, sets up the motion curve, plays the skill
 * animation and sends a Cmd message. A matching rev method applies the server's reply. The rev
 * methods mostly return early or take a separate branch for the local character, because that
 * character already applied the state itself, while other characters rebuild state, rotation and
 * curve from the command fields. A Loop method replays the animation on every tick while the state
 * lasts.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;

public partial class Character
{
    //==============Disturb

    private bool m_bCanDisturb
    {
        // True only while defending and while the ball is in one of the three in-use states (held,
        // being passed, being shot); any other ball state blocks the disturb.
        get { return (mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE && (mBallState == BALL_STATE.STATE_USEBALL || mBallState == BALL_STATE.STATE_USEBALL_PASS || mBallState == BALL_STATE.STATE_USEBALL_SHOOT)); }
    }

    //Event              
    public void Event_Disturb()
    {
        // Both the global SkillConfig switch and the equipped-skill check with id 1 must pass
        // before input is even looked at.
        if (!SkillConfig.Disturb || !isSkillFitOut(1, RalveRix.SkillType.SkillNormal)) { return; }

        // The order of these checks matters little for results, but all four must hold: disturb is
        // possible, the state is normal, this is the local player, and the disturb key is down, so
        // remote characters never start a disturb from here.
        if (m_bCanDisturb && CharManager.IsNormalState(m_eCurState) && CharManager.Instance.isMe(mID) && IsKeyDown(KeyMapping.Disturb))
        {
            // Key A is released through InputSys before the state is sent, so the disturb press is
            // handled once here rather than acted on again while the key still reads as down.
            InputSys.Instance.OnKeyUp_A();
            // Starts the local disturb and notifies the server in one call.
            SendState_DisturbAnim();
        }
    }

    /// <summary>
    /// Applies the disturb locally first (state, animation, facing toward the enemy ball holder)
    /// and only then builds the network command. This way mfRotateAim, as read into the command,
    /// already includes the turn toward the ball holder.
    /// </summary>
    public void SendState_DisturbAnim()
    {
        // The state is entered before the animation plays, so playDisturbAnim runs under
        // STATE_DISTURB.
        RecvState(Cmd.CHARACTER_STATE.STATE_DISTURB);

        playDisturbAnim();

        // getHaveBallEnemy may return null when no opponent holds the ball; in that case the
        // current facing is kept.
        Character charHasBall = CharManager.Instance.getHaveBallEnemy(mID);

        if (charHasBall != null)
        {
            // Turns toward the ball holder's position; the false argument is passed as-is to
            // SetMotionRotate.
            SetMotionRotate(GetYawTracePos(charHasBall.mVecPos), false);
        }

        Cmd.DisturbAnimCmd cmd = new Cmd.DisturbAnimCmd();
        cmd.charID = mID;
        // mDisturbEnum is sent as an int; revDisturbAnimCmd casts it back to CharSkillTypeEnum on
        // the receiving side.
        cmd.animType = (int)mDisturbEnum;
        // The aim angle is truncated to an int, so fractions are dropped; for example, 47.8 is
        // sent as 47.
        cmd.fRotate = (int)mfRotateAim;
        // sendToServerPos is read once into a local so all three components come from the same
        // snapshot.
        Vector3 curPos = sendToServerPos;
        cmd.curPos = new Cmd.MsgPos();
        // Each coordinate is cast to int, which truncates toward zero; for example, x of 3.7
        // becomes 3 and -1.2 becomes -1.
        cmd.curPos.x = (int)curPos.x;
        cmd.curPos.y = (int)curPos.y;
        cmd.curPos.z = (int)curPos.z;

        NetClient.Instance.Client_SendCommand((uint)Cmd.Command.SCENE_USER_PROTOCMD, (uint)Cmd.SceneUserParam.DISTURB_ANIM_CMD, cmd);
    }

    /// <summary>
    /// Runs every tick while in the disturb state and keeps the skill animation playing.
    /// </summary>
    public void StateFlow_DisturbLoop()
    {
        playDisturbAnim();

        // Only the local character decides to leave the disturb, and only once it is no longer
        // defending; remote characters stay until a later command changes their state.
        if (this.isMe && this.mFSMPlay != FSM_PLAY.FSM_PLAY_DEFENCE)
        {
            // The state value filled in by IsMoveKeyDown is not read afterwards; only the bool
            // result picks move or stand.
            int state = 0;
            if (IsMoveKeyDown(ref state))
            {
                revToMoveState();
            }
            else
            {
                revToStandState();
            }
        }
    }

    /// <summary>
    /// Applies a disturb broadcast by the server. The local character already entered the state in
    /// SendState_DisturbAnim, so its echo is ignored.
    /// </summary>
    public void revDisturbAnimCmd(Cmd.DisturbAnimCmd cmd)
    {
        if (isMe)
        {
            return;
        }

        RecvState(Cmd.CHARACTER_STATE.STATE_DISTURB);

        // The skill type must be set before playDisturbAnim, since that method plays whatever
        // mDisturbEnum holds.
        mDisturbEnum = (Cmd.CharSkillTypeEnum)cmd.animType;
        SetMotionRotate((float)cmd.fRotate, false);
        // Moves the remote character to the position the sender reported, so the animation starts
        // from the sender's spot.
        SetMotionServerPos(cmd.curPos, false);

        playDisturbAnim();
    }

    private void playDisturbAnim()
    {
        // Plays the skill animation whose id is the enum value of mDisturbEnum; the loop calls
        // this on every tick.
        playSkillAnimation((int)mDisturbEnum);
    }

    /// <summary>
    /// Local-only collision pass during disturb: it checks each other character within 1 unit
    /// horizontally and pushes a backdown collision when that character is moving in a backdown.
    /// </summary>
    public void Collision_Disturb(float delta)
    {
        if (!isMe)
        {
            return;
        }

        // The list includes this character, which is skipped by id below.
        List<Character> allChars = CharManager.Instance.getListCharacters();

        for (int i = 0; i < allChars.Count; i++)
        {
            Character dstChar = allChars[i];

            if (this.mID == dstChar.mID) continue;

            Vector3 triggerPos = dstChar.mVecPos;

            Vector3 difVec = triggerPos - mVecPos;
            // Height is zeroed so only ground distance counts; a character mid-jump directly above
            // still reads as close.
            difVec.y = 0.0f;
            float distance = difVec.magnitude;

            // Strictly less than 1; a character exactly 1 unit away is not checked.
            if (distance < 1f)
            {
                Cmd.CHARACTER_STATE dstState = dstChar.mCurState;
                Cmd.CharSkillTypeEnum dstEnum = dstChar.mCurStateType;

                // Dunking characters are always ignored, and layups are ignored unless
                // isIgnoreLayupCollision says that layup type should be skipped.
                if (dstState == CHARACTER_STATE.STATE_DUNK || (dstState == CHARACTER_STATE.STATE_LAYUP && !isIgnoreLayupCollision(dstEnum))) continue;

                if (dstState == CHARACTER_STATE.STATE_BACKDOWN && dstEnum == CharSkillTypeEnum.BackDownMove)
                {
                    // Points from the target toward this character, flattened and normalized. If
                    // both share a ground position, Normalize yields zero and collisionPos equals
                    // the target's position.
                    Vector3 difVec1 = this.mVecPos - triggerPos;
                    difVec1.y = 0.0f;
                    difVec1.Normalize();
                    // 2f * 0.5f is 1, so the collision point is 1 unit from the target toward this
                    // character. For example, with self at (0,0,0) and target at (0.6,0,0),
                    // difVec1 is (-1,0,0) and collisionPos is (-0.4,0,0).
                    Vector3 collisionPos = triggerPos + difVec1 * 2f * 0.5f;

                    // Each qualifying nearby character triggers its own call, so two backdown
                    // movers in range start the collision twice.
                    StateFlow_CollisionStart(CharSkillTypeEnum.CollisionBackDownInfor, MatchTinyUtil.SendMsgPos(collisionPos), null);
                }
            }
        }
    }

    //==============DiveCatch
    private bool m_bCanDiveCatch
    {
        // The zero FSM value also allows a dive catch; otherwise the ball must be loose, whether
        // this side is on offence or defence.
        get { return mFSMPlay == 0 || (mFSMPlay == FSM_PLAY.FSM_PLAY_OFFENCE && mBallState == BALL_STATE.STATE_LOSEBALL) || (mFSMPlay == FSM_PLAY.FSM_PLAY_DEFENCE && mBallState == BALL_STATE.STATE_LOSEBALL); }
    }

    public void Event_DiveCatch()
    {
        // Needs the DiveCatch config switch and the equipped-skill check with id 4096.
        if (!SkillConfig.DiveCatch || !isSkillFitOut(4096, RalveRix.SkillType.SkillNormal)) { return; }
        if (!isMe) { return; }

        if (m_bCanDiveCatch && CharManager.IsNormalState(m_eCurState))
        {
            SendState_DiveCatchAnim();
        }
    }

    /// <summary>
    /// Picks a random dive catch skill from slot 0, then starts and sends it.
    /// </summary>
    public void SendState_DiveCatchAnim()
    {
        // The pick must be stored in mDiveCatchEnum before StateFlow_DiveCatchStart runs, because
        // ExecDiveCatchAction reads the field rather than the parameter to choose the lunge
        // length.
        mDiveCatchEnum = UISkill_Fancy_1.GetGameSkill(0, RalveRix.SkillType.SkillRandom, true);

        StateFlow_DiveCatchStart(mDiveCatchEnum);

        playDiveCatchAnim();
    }

    /// <summary>
    /// Enters the dive catch, turns toward the ball's ground position, computes where the lunge
    /// ends and sends all of it to the server.
    /// </summary>
    public void StateFlow_DiveCatchStart(Cmd.CharSkillTypeEnum eSkillType)
    {
        RecvState(Cmd.CHARACTER_STATE.STATE_DIVECATCH);

        Vector3 ballPos = BasketBall.Instance.GetPos();
        // The ball height is dropped, so the facing and the sent ballPos use the point on the
        // floor under the ball.
        ballPos.y = 0.0f;

        SetMotionRotate(GetYawTracePos(ballPos), false);

        // Starts from the current position; ExecDiveCatchAction then moves it by the lunge length
        // for the current skill.
        Vector3 vecNewPos = mVecPos;
        ExecDiveCatchAction(ref vecNewPos);

        Cmd.DiveCatchAnimCmd cmd = new Cmd.DiveCatchAnimCmd();
        cmd.charID = mID;
        cmd.animType = (int)eSkillType;
        // Read after SetMotionRotate, so it carries the new aim, truncated to an int.
        cmd.fRotate = (int)mfRotateAim;
        cmd.ballPos = MatchTinyUtil.SendMsgPos(ballPos);
        cmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
        // tgtPos is the lunge end point that remote clients use as their curve end in
        // revDiveCatchCmd.
        cmd.tgtPos = MatchTinyUtil.SendMsgPos(vecNewPos);

        NetClient.Instance.Client_SendCommand((uint)Cmd.Command.SCENE_USER_PROTOCMD, (uint)Cmd.SceneUserParam.DIVE_CATCH_ANIM_CMD, cmd);
    }

    /// <summary>
    /// Runs every tick while diving and keeps the animation playing.
    /// </summary>
    public void StateFlow_DiveCatchLoop()
    {
        playDiveCatchAnim();
    }

    /// <summary>
    /// The remote branch rebuilds the same curve the sender built in ExecDiveCatchAction, from the
    /// sent end point. The effect and tip code after it runs for every character, local included.
    /// </summary>
    public void revDiveCatchCmd(Cmd.DiveCatchAnimCmd cmd)
    {
        if (isMe)
        {
        }
        else
        {
            RecvState(Cmd.CHARACTER_STATE.STATE_DIVECATCH);

            mDiveCatchEnum = (Cmd.CharSkillTypeEnum)cmd.animType;
            SetMotionRotate((float)cmd.fRotate, false);


            // The curve starts at this client's own position with y zeroed, not at the sender's
            // curPos.
            setCurveSourcePos((int)mDiveCatchEnum, new Vector3(mVecPos.x, 0f, mVecPos.z));

            setCurveEndPos((int)mDiveCatchEnum, cmd.tgtPos);

            // The curve end points are in place before setPositionChange marks the action as
            // moving.
            setPositionChange();

            playDiveCatchAnim();
        }

        //添加头顶特效
        Character cTarget = CharManager.Instance.getCharacter(cmd.charID);
        // The ball sprite is shown only on success, and only above the character named in the
        // command when it can be found.
        if (cTarget != null && cmd.sucess)
        {
            cTarget.StartTweenSprite((int)TweenSpriteType.TST_Basketball, 1);
        }
        LanguageBase langText;
        // A guide tip is shown only to the local player and only for a positive text id; a missing
        // language entry shows nothing.
        if (isMe && (int)cmd.guidetext > 0)
        {
            langText = TableMgrSys.Instance.GetLanguageBase((int)cmd.guidetext);
            if (langText != null)
            {
                MatchTips.Instance.ShowMatchSpriteTips(langText.ZH, MatchTips.showTime, Color.white);
            }
        }
    }

    private void playDiveCatchAnim()
    {
        playSkillAnimation((int)mDiveCatchEnum);
    }

    /// <summary>
    /// Moves vecNewPos along the direction to the ball by a distance set by the dive catch type,
    /// and sets the motion curve from the current ground position to that point.
    /// </summary>
    public void ExecDiveCatchAction(ref Vector3 vecNewPos)
    {
        // The end point is kept on the ground; the start point below also has y zeroed.
        vecNewPos.y = 0f;
        Vector3 dirVec = GetVector3(mVecPos, BasketBall.Instance.GetPos());
        dirVec.Normalize();

        // Pounce lunges 2.1 units, Roll 3.5 and Glide 3. Any other skill type leaves the position
        // where it started, so the curve has zero length. For example, if dirVec is (0.6,0,0.8)
        // from (0,0,0), Roll ends at (2.1,0,2.8).
        if (mDiveCatchEnum == Cmd.CharSkillTypeEnum.CatchBallPounce)
        {
            vecNewPos = vecNewPos + 2.1f * dirVec;
        }
        else if (mDiveCatchEnum == Cmd.CharSkillTypeEnum.CatchBallRoll)
        {
            vecNewPos = vecNewPos + 3.5f * dirVec;
        }
        else if (mDiveCatchEnum == Cmd.CharSkillTypeEnum.CatchBallGlide)
        {
            vecNewPos = vecNewPos + 3f * dirVec;
        }

        setCurveSourcePos((int)mDiveCatchEnum, new Vector3(mVecPos.x, 0, mVecPos.z));
        setCurveEndPos((int)mDiveCatchEnum, vecNewPos);
        setPositionChange(); //手动告诉t1动作需要位移
    }


    //==============DropBall

    public void Event_DropBall()
    {
        // Only while the ball is in use and this character's side is attacking.
        if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL && mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK)
        {
            // Standing, pivoting and moving are the only states that can drop the ball; any other
            // state ignores the call.
            if (m_eCurState == Cmd.CHARACTER_STATE.STATE_STAND || m_eCurState == Cmd.CHARACTER_STATE.STATE_PIVOT || m_eCurState == Cmd.CHARACTER_STATE.STATE_MOVE)
            {
                SendState_DropBall();
            }
        }
    }

    /// <summary>
    /// Sends only the drop request with a ball speed; no local state or animation changes here.
    /// </summary>
    public void SendState_DropBall()
    {
        Cmd.BallDropBallCmd cmd = new Cmd.BallDropBallCmd();
        cmd.charid = mID;

        Vector3 speedVec = GetVector(mfRotateAim);

        speedVec.Normalize();

        // Horizontal speed is doubled and the vertical part flipped. For example, if the facing
        // vector is (0,0,1), the speed sent is (0,0,2); if it were (0.6,0.2,0.8), it would be
        // (1.2,-0.2,1.6).
        Vector3 vecSpeed = new Vector3(speedVec.x * 2.0f, speedVec.y * (-1), speedVec.z * 2.0f);

        cmd.speedvec = MatchTinyUtil.SendMsgPos(vecSpeed);

        NetClient.Instance.Client_SendCommand((uint)Cmd.Command.SCENE_USER_PROTOCMD, (uint)Cmd.SceneUserParam.BALL_DROP_BALL_CMD, cmd);
    }

    public void revLoseBallInfoCmd(Cmd.LoseBallInfoCmd cmd)
    {
        // The current action ends first, then the lose-ball effect event is raised with this
        // character's avatar model.
        animFinishKeepAct();
        CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.SHOW_LOSEEBALL_EFFECT, CharManager.Instance.getCharacter(mID).mAvatar.avatarModel));
    }

    //==============Dunk

    public void Event_Dunk(bool isAfterDirveIn = false)
    {
        // A dunk is considered only while attacking.
        if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK)
        {
            // Normal or pivot state is required; isAfterDirveIn skips this check so a dunk can
            // follow a drive-in from any state.
            if (CharManager.IsNormalState(mCurState) || mCurState == CHARACTER_STATE.STATE_PIVOT || isAfterDirveIn)
            {
                if (CharManager.Instance.isMe(mID))
                {
                    ProfilerSample.BeginSample("CharSkillTypeEnum");
                    CharSkillTypeEnum eDunk = CharSkillTypeEnum.None;

                    // The skill table matches GetDunkSkill with isAmend false: slot 2 is randomly
                    // picked for under-basket dunks, while post and other dunks use the repeat
                    // pick with slot 0 or 1 for centers and 4 or 5 for forwards. Guards get fixed
                    // dunks.
                    if (mShootSet == ShootSet.SHOOT_POSUNDER_DUNK)
                    {
                        eDunk = UISkill_Fancy_1.GetGameSkill(2, RalveRix.SkillType.SkillRandom, true);
                    }
                    else if (mShootSet == ShootSet.SHOOT_POST_DUNK)
                    {
                        if (mProfession == Cmd.UserProfession.PRO_C)
                        {
                            eDunk = UISkill_Fancy_1.GetGameSkill(0, RalveRix.SkillType.SkillRepeat, true);
                        }
                        else if (mProfession == Cmd.UserProfession.PRO_F || mProfession == Cmd.UserProfession.PRO_PF || mProfession == Cmd.UserProfession.PRO_SF)
                        {
                            eDunk = UISkill_Fancy_1.GetGameSkill(4, RalveRix.SkillType.SkillRepeat, true);
                        }
                        else
                        {
                            eDunk = CharSkillTypeEnum.DunkNearGuard;
                        }
                    }
                    else
                    {
                        if (mProfession == Cmd.UserProfession.PRO_C)
                        {
                            eDunk = UISkill_Fancy_1.GetGameSkill(1, RalveRix.SkillType.SkillRepeat, true);
                        }
                        else if (mProfession == Cmd.UserProfession.PRO_F || mProfession == Cmd.UserProfession.PRO_PF || mProfession == Cmd.UserProfession.PRO_SF)
                        {
                            eDunk = UISkill_Fancy_1.GetGameSkill(5, RalveRix.SkillType.SkillRepeat, true);
                        }
                        else
                        {
                            // For guards outside post and under-basket sets, a dunk after a
                            // drive-in uses DunkNearForward and any other uses DunkMiddleNormal.
                            eDunk = isAfterDirveIn ? CharSkillTypeEnum.DunkNearForward : CharSkillTypeEnum.DunkMiddleNormal;
                        }
                    }
                    ProfilerSample.EndSample();
                    ProfilerSample.BeginSample("SetTestSkill");
                    // SetTestSkill gets eDunk by ref and may replace the chosen dunk before it
                    // starts.
                    SetTestSkill(CHARACTER_STATE.STATE_DUNK, ref eDunk);
                    ProfilerSample.EndSample();
                    ProfilerSample.BeginSample("StateFlow_DunkStart");
                    StateFlow_DunkStart(eDunk);
                    ProfilerSample.EndSample();
                }
            }
        }
    }

    /// <summary>
    /// Returns the dunk skill for the current mShootSet and profession without starting it. With
    /// isAmend true, centers and forwards get a fixed skill instead of a slot lookup; for example,
    /// a center on a post dunk gets DunkNearCenter rather than slot 0.
    /// </summary>
    public CharSkillTypeEnum GetDunkSkill(bool isAfterDirveIn = false,bool isAmend=false)
    {
        CharSkillTypeEnum eDunk = CharSkillTypeEnum.None;
        if (mShootSet == ShootSet.SHOOT_POSUNDER_DUNK)
        {
            eDunk = UISkill_Fancy_1.GetGameSkill(2, RalveRix.SkillType.SkillRandom, true);
        }
        else if (mShootSet == ShootSet.SHOOT_POST_DUNK)
        {
            if (mProfession == Cmd.UserProfession.PRO_C)
            {
                if (isAmend)
                {
                    eDunk = CharSkillTypeEnum.DunkNearCenter;
                }
                else {   eDunk = UISkill_Fancy_1.GetGameSkill(0, RalveRix.SkillType.SkillRepeat, true); }
            }
            else if (mProfession == Cmd.UserProfession.PRO_F || mProfession == Cmd.UserProfession.PRO_PF || mProfession == Cmd.UserProfession.PRO_SF)
            {
                if (isAmend)
                {
                    eDunk = CharSkillTypeEnum.DunkNearForward;
                }
                else
                {
                    eDunk = UISkill_Fancy_1.GetGameSkill(4, RalveRix.SkillType.SkillRepeat, true);
                }
               
            }
            else
            {
                // Guards on a post dunk always get DunkNearGuard; isAmend has no effect for them.
                eDunk = CharSkillTypeEnum.DunkNearGuard;
            }
        }
        else
        {
            if (mProfession == Cmd.UserProfession.PRO_C)
            {
                if (isAmend)
                {
                    eDunk = CharSkillTypeEnum.DunkMiddleCenter;
                }
                else { eDunk = UISkill_Fancy_1.GetGameSkill(1, RalveRix.SkillType.SkillRepeat, true); }
            }
            else if (mProfession == Cmd.UserProfession.PRO_F || mProfession == Cmd.UserProfession.PRO_PF || mProfession == Cmd.UserProfession.PRO_SF)
            {
                if (isAmend)
                {
                    // With isAmend, forwards get DunkMiddleNormal outside the post and
                    // under-basket sets.
                    eDunk = CharSkillTypeEnum.DunkMiddleNormal;
                }
                else {
                    eDunk = UISkill_Fancy_1.GetGameSkill(5, RalveRix.SkillType.SkillRepeat, true);
                }
            }
            else
            {
                eDunk = isAfterDirveIn ? CharSkillTypeEnum.DunkNearForward : CharSkillTypeEnum.DunkMiddleNormal;
            }
        }
        return eDunk;
    }

    /// <summary>
    /// Lets a power forward dunk from the tiger-shoot key. It chooses a shoot set from position,
    /// obstruction and reach, then starts a dunk or a fallback shot for that set.
    /// </summary>
    public void Event_AnyDunk()
    {
        if (!SkillConfig.Dunk) { return; }
        // Only PF characters, and only while CharManager allows scoring.
        if (mProfession != Cmd.UserProfession.PRO_PF) { return; }
        if (!CharManager.Instance.canScore) { return; }

        if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK)
        {
            if (CharManager.IsNormalState(mCurState) || mCurState == CHARACTER_STATE.STATE_PIVOT)
            {
                ShootSet eShootSet = ShootSet.SHOOT_NONE;
                if (IsKeyDown(KeyMapping.Shoot_Tiger))
                {
                    // Key F is released through InputSys before the region checks, so the press is
                    // handled once here.
                    InputSys.Instance.OnKeyUp_F();
                    if (IsLocateBehindShootRegion())
                    {
                        // Behind the shoot region, an equipped slot-2 skill allows the
                        // under-basket dunk; without it, a post-under shot is used.
                        if (isSkillFitOut(2, RalveRix.SkillType.SkillRandom))
                        {
                            eShootSet = ShootSet.SHOOT_POSUNDER_DUNK;
                        }
                        else { eShootSet = ShootSet.SHOOT_POSTUNDER; }
                    }
                    else if (IsLocateMovingShootRegion())
                    {
                        eShootSet = ShootSet.SHOOT_POSTSIDE;
                    }
                    else
                    {
                        ProfilerSample.BeginSample("mCharPosState");
                        // Under the goal or on a drive-in, the dunk depends on a nearby obstructor
                        // and on whether the layup reach beats the distance to the rim; any other
                        // region falls back to an obstructed shot with guide 147.
                        if (mCharPosState == DirEnum.REGION_GOALUNDER)
                        {
                            // Reach comes from the jump stat, and dunkHeight adds body height to
                            // the jump; here the distance is the cached mRimDistance.
                            float postLayupTime = LENGTH_POST_LAYUP(StatJump);
                            float dunkHeight = mHeight + StatJump;
                            float distance = mRimDistance;
                            //双人封扣不能扣
                            var charDirect = GetClosedObstructor(this, 2f);
                            if (charDirect != null)
                            {
                                Vector3 vecdirectPos = charDirect.mVecPos;
                                // When farther than GOALUNDER_3SECOND and the defender stands in
                                // the path to the rim, or the bodies overlap (checked with 0.6),
                                // the shot is blocked and guide 148 is used rather than 147.
                                if (distance > GOALUNDER_3SECOND && (IsLocateInRegion(mVecPos, mRimPos, vecdirectPos, GetObstructDis(charDirect)) || CheckIsInOverLap(0.6f)))
                                {
                                    eShootSet = ShootSet.SHOOT_OBSTRUCT;
                                    guideType = 148;
                                }
                                else if (postLayupTime > distance)
                                {
                                    float dunkProb;
                                    DUNK_PROB(mHeight, StatJump, out dunkProb);

                                    if (dunkHeight >= 200f && DecideProb(dunkProb, (float)DunkProbType.PROB_NONE))
                                    {
                                        eShootSet = ShootSet.SHOOT_POST_DUNK;
                                    }
                                    else
                                    {
                                        eShootSet = ShootSet.SHOOT_POST_DUNK; //近身扣篮
                                    }
                                }
                                else
                                {
                                    eShootSet = ShootSet.SHOOT_OBSTRUCT;
                                    guideType = 147;
                                }
                            }
                            else
                            {
                                // Without a defender, only reach decides: reach beyond the
                                // distance dunks, and anything shorter becomes an obstructed shot
                                // with guide 147.
                                if (postLayupTime > distance)
                                {

                                    float dunkProb;
                                    DUNK_PROB_NO_CHAR(mHeight, StatJump, out dunkProb);

                                    if (dunkHeight >= 200f && DecideProb(dunkProb, (float)DunkProbType.PROB_NONE))
                                    {
                                        eShootSet = ShootSet.SHOOT_POST_DUNK;
                                    }
                                    else
                                    {
                                        eShootSet = ShootSet.SHOOT_POST_DUNK;
                                    }
                                }
                                else
                                {
                                    eShootSet = ShootSet.SHOOT_OBSTRUCT;
                                    guideType = 147;
                                }
                            }

                        }
                        else if (mCharPosState == DirEnum.REGION_DRIVEIN)
                        {
                            float postLayupTime = LENGTH_POST_LAYUP(StatJump);
                            float dunkHeight = mHeight + StatJump;
                            // The drive-in region measures the distance fresh from mRimPos and
                            // mVecPos rather than using mRimDistance.
                            float distance = GAGetDistance(mRimPos, mVecPos);
                            var charObstruct = GetClosedObstructor(this, 2f);
                            if (charObstruct != null)
                            {
                                Vector3 posObstruct = charObstruct.mVecPos;
                                // Same blocking rule as under the goal: beyond GOALUNDER_3SECOND
                                // and in the path or overlapping gives guide 148.
                                if (distance > GOALUNDER_3SECOND && (IsLocateInRegion(mVecPos, mRimPos, posObstruct, GetObstructDis(charObstruct)) || CheckIsInOverLap(0.6f)))
                                {
                                    eShootSet = ShootSet.SHOOT_OBSTRUCT;
                                    guideType = 148;
                                }
                                else if (postLayupTime > distance)
                                {

                                    float dunkProb;
                                    DUNK_PROB(mHeight, StatJump, out dunkProb);

                                    if (dunkHeight >= 200f && DecideProb(dunkProb, (float)DunkProbType.PROB_NONE))
                                    {
                                        eShootSet = ShootSet.SHOOT_DRIVEIN_DUNK;
                                    }
                                    else
                                    {
                                        eShootSet = ShootSet.SHOOT_DRIVEIN_DUNK;
                                    }
                                }
                                else
                                {
                                    eShootSet = ShootSet.SHOOT_OBSTRUCT;
                                    guideType = 147;
                                }
                            }
                            else
                            {
                                // Without a defender on the drive-in, reach alone decides between
                                // a drive-in dunk and an obstructed shot.
                                if (postLayupTime > distance)
                                {

                                    float dunkProb;
                                    DUNK_PROB_NO_CHAR(mHeight, StatJump, out dunkProb);

                                    if (dunkHeight >= 200f && DecideProb(dunkProb, (float)DunkProbType.PROB_NONE))
                                    {
                                        eShootSet = ShootSet.SHOOT_DRIVEIN_DUNK;
                                    }
                                    else
                                    {
                                        eShootSet = ShootSet.SHOOT_DRIVEIN_DUNK;
                                    }
                                }
                                else
                                {
                                    eShootSet = ShootSet.SHOOT_OBSTRUCT;
                                    guideType = 147;
                                }
                            }

                        }
                        else
                        {
                            eShootSet = ShootSet.SHOOT_OBSTRUCT;
                            guideType = 147;
                        }
                        ProfilerSample.EndSample();
                    }
                    // SHOOT_NONE means the key was not pressed, so nothing changes and m_bAnyDunk
                    // stays as it was.
                    if (eShootSet != ShootSet.SHOOT_NONE)
                    {
                        // mShootSet is stored before dispatch because GetDunkSkill and
                        // SendState_DunkAnim both read it.
                        mShootSet = eShootSet;

                        // Sent as bAnyDunk in the dunk command; SendState_DunkAnim clears it after
                        // sending.
                        m_bAnyDunk = true;

                        switch (eShootSet)
                        {
                            case ShootSet.SHOOT_POST_DUNK:
                            case ShootSet.SHOOT_POSUNDER_DUNK:
                            case ShootSet.SHOOT_DRIVEIN_DUNK:
                                // GetDunkSkill runs with its defaults, so the skill follows the
                                // same table as Event_Dunk, without the SetTestSkill override.
                                StateFlow_DunkStart(GetDunkSkill());
                                break;
                            case ShootSet.SHOOT_OBSTRUCT:
                                CallObstructShoot();
                                break;
                            case ShootSet.SHOOT_CLOSEUP:
                                CallCloseUpShoot();
                                break;
                            case ShootSet.SHOOT_POSTUNDER:
                                // Compares the current aim with the yaw toward the rim to decide
                                // which way the turn goes.
                                Cmd.RotateEnum eRotate = GetRotateDirection(mfRotateAim, GetYawTracePos(mRimPos));
                                if (eRotate == Cmd.RotateEnum.RotateLeft)
                                {
                                    // A left turn shoots at once; any other rotation result stores
                                    // a pending ShootNegativeNearLeft shoot and starts a
                                    // 180-degree pivot toward the rim.
                                    CallNegativeNearShoot();
                                }
                                else
                                {
                                    //dir left
                                    m_eShootStateType = CharSkillTypeEnum.ShootNegativeNearLeft;
                                    m_eShootState = CHARACTER_STATE.STATE_SHOOT;

                                    StateFlow_PivotStart(CharSkillTypeEnum.StandBothTurn180, GetYawTracePos(mRimPos));
                                }
                                break;
                            case ShootSet.SHOOT_POSTSIDE:
                                Cmd.RotateEnum eRotate2 = GetRotateDirection(mfRotateAim, GetYawTracePos(mRimPos));
                                if (eRotate2 == Cmd.RotateEnum.RotateLeft)
                                {
                                    // Same turn rule as post-under, using the middle-range
                                    // negative shot.
                                    CallNegativeMiddleShoot();
                                }
                                else
                                {
                                    //dir left
                                    m_eShootStateType = CharSkillTypeEnum.ShootNegativeMiddleLeft;
                                    m_eShootState = CHARACTER_STATE.STATE_SHOOT;

                                    StateFlow_PivotStart(CharSkillTypeEnum.StandBothTurn180, GetYawTracePos(mRimPos));
                                }
                                break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Entry point for a local dunk. mDunkEnum and the timer are set first, because
    /// SendState_DunkAnim reads mDunkEnum for the curve and the command.
    /// </summary>
    public void StateFlow_DunkStart(Cmd.CharSkillTypeEnum eSkillType)
    {
        mDunkEnum = eSkillType;
        m_fDunkElapsedTime = 0.0f;
        ProfilerSample.BeginSample("StateFlow_DunkStart");
        SendState_DunkAnim();
        ProfilerSample.EndSample();
        ProfilerSample.BeginSample("RecvState_Dunk");
        // The state is entered after the command is sent; playDunkAnim then runs under STATE_DUNK.
        RecvState(Cmd.CHARACTER_STATE.STATE_DUNK);
        ProfilerSample.EndSample();

        playDunkAnim();

        // PF fancy dunks also trigger the ball trail event; the five basic dunks do not.
        if (mProfession == Cmd.UserProfession.PRO_PF && IsFancyDunkSkill(mDunkEnum))
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.ShowBallTrail, BasketballTrailType.Dunk_PF));
        }
    }

    /// <summary>
    /// Builds the dunk motion curve from the ground position to the ground point under the rim,
    /// picks success and fail ball paths, and sends everything in one DUNK_ANIM_CMD.
    /// </summary>
    public void SendState_DunkAnim()
    {
        Vector3 sourcePos = mVecPos;
        sourcePos.y = 0f;
        Vector3 tagPos = mRimPos;
        tagPos.y = 0f;
        ProfilerSample.BeginSample("setPositionChange");
        setCurveSourcePos((int)mDunkEnum, sourcePos);
        setCurveEndPos((int)mDunkEnum, tagPos);
        setPositionChange();
        ProfilerSample.EndSample();

        Vector3 posTarget = getLastTargetPos((int)mDunkEnum);
        // If the curve reports a zero target, the flattened rim position is used instead, so
        // tgtPos is never sent as the origin.
        if (posTarget == Vector3.zero)
        {
            posTarget = tagPos;
        }

        // DunkNegative keeps its current facing; every other dunk turns to the basket first, and
        // the aim read below comes after that turn.
        if (mDunkEnum != Cmd.CharSkillTypeEnum.DunkNegative)
        {
            RotateToBasketry(false);
        }

        ProfilerSample.BeginSample("DunkAnimCmd");
        ProfilerSample.BeginSample("new DunkAnimCmd");
        Cmd.DunkAnimCmd cmd = new Cmd.DunkAnimCmd();
        ProfilerSample.EndSample();
        cmd.charid = mID;
        cmd.shoottype = (int)mDunkEnum;
        cmd.shootSet = mShootSet;
        cmd.fRotate = (int)mfRotateAim;
        cmd.bAnyDunk = m_bAnyDunk;
        cmd.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
        cmd.tgtPos = MatchTinyUtil.SendMsgPos(posTarget);

        ProfilerSample.BeginSample("PathShootParam");
        PathShootParam param = new PathShootParam();
        ProfilerSample.EndSample();
        param.mShootType = ShootTypeMode.Dunk;
        param.iSector = iSector;

        param.mShootPointDis = mRimDistance;
        param.mCharSourcePos = mVecPos;
        ProfilerSample.BeginSample("RandShootLine");
        BasketBall.Instance.RandShootLine(ref param);
        ProfilerSample.EndSample();

        // Index and sector are packed as index + sector * 100, which revDunkAnimCmd unpacks with /
        // 100 and % 100. For example, sector 3 and index 7 give 307; this needs indices below 100.
        cmd.succIndex = param.succIndex + param.iSector * 100;
        // Flight time is sent in whole milliseconds; 0.853 seconds becomes 853.
        cmd.succTime = (int)(param.succFlyTime * 1000);
        cmd.succEndPos = MatchTinyUtil.SendMsgPos(param.succEndPos);
        cmd.succEndVec = MatchTinyUtil.SendMsgPos(param.succEndVec);

        cmd.failIndex = param.failIndex + param.iSector * 100;
        cmd.failTime = (int)(param.failFlyTime * 1000);
        // Only the fail end position is snapped with amendEndPos; the success end position is sent
        // as computed.
        cmd.failEndPos = MatchTinyUtil.SendMsgPos(amendEndPos(param.failEndPos));
        cmd.failEndVec = MatchTinyUtil.SendMsgPos(param.failEndVec);

        ProfilerSample.BeginSample("SendState_DunkAnim..Client_SendCommand");
        NetClient.Instance.Client_SendCommand((uint)Cmd.Command.SCENE_USER_PROTOCMD, (uint)Cmd.SceneUserParam.DUNK_ANIM_CMD, cmd);
        ProfilerSample.EndSample();
        ProfilerSample.EndSample();
        // Cleared after the send so the next dunk reports bAnyDunk false unless Event_AnyDunk sets
        // it again.
        m_bAnyDunk = false;
    }

    /// <summary>
    /// Snaps a point to the nearest of eight points on a circle of radius 0.2 around (8, 3.05,
    /// 10.5), then pushes it 0.15 outward toward the original point.
    /// </summary>
    private Vector3 amendEndPos(Vector3 endPos)
    {
        List<Vector3> list = new List<Vector3>();
        list.Add(new Vector3(8f, 3.05f, 10.3f));
        list.Add(new Vector3(7.859f, 3.05f, 10.359f));
        list.Add(new Vector3(7.8f, 3.05f, 10.5f));
        list.Add(new Vector3(7.859f, 3.05f, 10.641f));
        list.Add(new Vector3(8f, 3.05f, 10.7f));
        list.Add(new Vector3(8.141f, 3.05f, 10.641f));
        list.Add(new Vector3(8.2f, 3.05f, 10.5f));
        list.Add(new Vector3(8.141f, 3.05f, 10.359f));
        // Zero works as a not-yet-set marker, so the first point always wins; a later exact match
        // at distance 0 also replaces the best so far.
        float distinct = 0;
        Vector3 minPos = Vector3.zero;
        for (int i = 0; i < list.Count; i++)
        {
            Vector3 cuv = list[i];
            float dis = Vector3.Distance(endPos, cuv);
            if (distinct == 0 || dis < distinct)
            {
                distinct = dis;
                minPos = list[i];
            }
        }
        // For example, endPos (8.5,3.05,10.5) is nearest to (8.2,3.05,10.5), 0.3 away; the
        // direction is (1,0,0) and the result is (8.35,3.05,10.5). If endPos equals a listed
        // point, the direction normalizes to zero and that point is returned.
        Vector3 refers = endPos - minPos;
        refers.Normalize();
        return minPos + refers * 0.15f;
    }

    private Vector3 amendEndPosSucc(Vector3 endPos)
    {
        Vector3 center = SingletonO<Basketery>.Instance.GetCenter();
        float distinct = 0;
        Vector3 zs = GetLineVector3(endPos, center, ref distinct);
        if (distinct > 0.05f)
        {
            var y = endPos.y;
            endPos = center + zs * 0.05f;
            endPos.y = y;
        }
        return endPos;
    }

    /// <summary>
    /// Applies the server's dunk result for any character: it chooses the success or fail ball path
    /// and hands it to the ball. For remote characters it also rebuilds the dunk state and motion.
    /// </summary>
    public void revDunkAnimCmd(Cmd.DunkAnimCmd cmd)
    {
        // Only a result of exactly 1 counts as a goal.
        DunkResult = cmd.result == 1;

        CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.SHOW_BALL_FADEOUT));

        PathShootParam param = new PathShootParam();
        param.mShootType = ShootTypeMode.Dunk;
        param.bResultGoal = DunkResult;
        if (DunkResult)
        {
            // Unpacks the index built in SendState_DunkAnim: / 100 picks the solution and % 100
            // picks the entry in its success list.
            ShootSolution solut = ShootCurveManager.Instance.GetSolution(cmd.succIndex / 100);
            param.mShootData = solut.succShootList[cmd.succIndex % 100];

            // A goal records the dunker's id in goalInPlayer; a miss sets it to 0.
            CharManager.Instance.goalInPlayer = cmd.charid;
        }
        else
        {
            ShootSolution solut = ShootCurveManager.Instance.GetSolution(cmd.failIndex / 100);
            param.mShootData = solut.failShootList[cmd.failIndex % 100];

            CharManager.Instance.goalInPlayer = 0;
        }

        param.mShootPointDis = mRimDistance;
        // The ball path starts from the sender's reported position rather than this client's copy.
        param.mCharSourcePos = MatchTinyUtil.ReceiveServerVec(cmd.curPos);

        BasketBall.Instance.setShootParam(param);

        if (isMe)
        {
            string skillName = string.Empty;


            switch (mDunkEnum)
            {
                case Cmd.CharSkillTypeEnum.DunkNearCenter:
                    skillName = "中锋近灌篮";
                    break;
                case Cmd.CharSkillTypeEnum.DunkNearForward:
                    skillName = "前锋近灌篮";
                    break;
                case Cmd.CharSkillTypeEnum.DunkNearGuard:
                    skillName = "后卫近灌篮";
                    break;
                case Cmd.CharSkillTypeEnum.DunkMiddleCenter:
                    skillName = "中锋中灌篮";
                    break;
                case Cmd.CharSkillTypeEnum.DunkMiddleNormal:
                    skillName = "中锋中灌篮";
                    break;
                case Cmd.CharSkillTypeEnum.DunkSideways:
                    skillName = "侧身灌篮";
                    break;
                case Cmd.CharSkillTypeEnum.DunkNegative:
                    skillName = "负角度扣篮";
                    break;
                case Cmd.CharSkillTypeEnum.DunkTomahawk:
                    skillName = "战斧式灌篮";
                    break;
                case Cmd.CharSkillTypeEnum.DunkWindmill:
                    skillName = "风车式扣篮";
                    break;
                case Cmd.CharSkillTypeEnum.DunkKobeStyle:
                    skillName = "科比扣篮";
                    break;
                case Cmd.CharSkillTypeEnum.DunkJayStyle:
                    skillName = "Jay式大灌篮";
                    break;
                case Cmd.CharSkillTypeEnum.Dunk360Degree:
                    skillName = "360度大灌篮";
                    break;
                case Cmd.CharSkillTypeEnum.DunkDoubleHand:
                    skillName = "双手灌篮";
                    break;
            }

            if (DunkResult)
            {
            }
            else
            {
            }
        }
        else
        {
            // Remote characters enter the dunk state and take the server's skill type before
            // building the curve, since the curve calls use mDunkEnum.
            RecvState(Cmd.CHARACTER_STATE.STATE_DUNK);

            mDunkEnum = (Cmd.CharSkillTypeEnum)cmd.shoottype;

            //StandPos
            Vector3 sourcePos = mVecPos;
            // Same ground-to-rim curve as SendState_DunkAnim, built here from this client's own
            // position.
            sourcePos.y = 0f;

            Vector3 tagPos = mRimPos;
            tagPos.y = 0f;

            setCurveSourcePos((int)mDunkEnum, sourcePos);
            setCurveEndPos((int)mDunkEnum, tagPos);
            setPositionChange();

            // The timer is reset, as StateFlow_DunkStart does, so StateFlow_DunkLoop counts from
            // the start of this dunk.
            m_fDunkElapsedTime = 0.0f;

            SetMotionRotate((float)cmd.fRotate, false);

            playDunkAnim();

            if (mProfession == Cmd.UserProfession.PRO_PF && IsFancyDunkSkill(mDunkEnum))
            {
                CEventMgr.Instance.TriggerEvent(new CGameEvent(CGameEvent.CGameEventId.ShowBallTrail, BasketballTrailType.Dunk_PF));
            }
        }
    }

    private void playDunkAnim()
    {
        playSkillAnimation((int)mDunkEnum);
    }

    /// <summary>
    /// Runs every tick during the dunk, replays the animation and adds the frame time to the dunk
    /// timer.
    /// </summary>
    public void StateFlow_DunkLoop()
    {
        playDunkAnim();

        m_fDunkElapsedTime += Time.deltaTime;
    }

    /// <summary>
    /// A goal leads into the victory celebration; a miss ends the action. The timer is reset either
    /// way.
    /// </summary>
    public void StateFlow_DunkAnimEnd()
    {
        if (m_bIsGoalIn)
        {
            StateFlow_CelebrateStart(CharSkillTypeEnum.ShowVictoryCelebrate);
        }
        else
        {
            animFinishKeepAct();
        }

        m_fDunkElapsedTime = 0.0f;
    }

    /// <summary>
    /// Resets the fake-shoot, result and any-dunk flags together so the next dunk starts from
    /// false.
    /// </summary>
    private void ClearDunkParam()
    {
        bCanFakeShootOnce = false;
        DunkResult = false;
        m_bAnyDunk = false;
    }

    /// <summary>
    /// True for any value other than the five basic dunks, so DunkMiddleCenter, DunkTomahawk and
    /// even non-dunk values count as fancy.
    /// </summary>
    public bool IsFancyDunkSkill(Cmd.CharSkillTypeEnum eSkill)
    {
        return eSkill != CharSkillTypeEnum.DunkNearCenter && eSkill != CharSkillTypeEnum.DunkNearForward && eSkill != CharSkillTypeEnum.DunkNearGuard &&
            eSkill != CharSkillTypeEnum.DunkNegative && eSkill != CharSkillTypeEnum.DunkMiddleNormal;
    }

    //==============FaceUp
    public bool mIsFaceUpIgnore_Collision { get { return (mCurState == Cmd.CHARACTER_STATE.STATE_FACEUP && (mFaceUpEnum == CharSkillTypeEnum.FaceUpSpeedMoveLeft || mFaceUpEnum == CharSkillTypeEnum.FaceUpSpeedMoveRight)); } }
}
