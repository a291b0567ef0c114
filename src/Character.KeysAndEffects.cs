/*
 * Reads the ball state, the character's role and the current action to turn numeric key codes into
 * gameplay events, and drives the avatar's gray tint, trail, glow and sparkle effects. It also
 * resets per-action state and releases the character's resources. GenerateState first gates a key
 * on whether input is allowed, then routes it to an Event_KeyCode_* handler; the
 * Event_KeyDown_*_Check methods work the same way. Each handler reads
 * BasketBall.Instance.eBallState and mFSMPlay and picks one Event_* action from that pair. The
 * glow and sparkle effects share the timers elapsedGlowTime and elapsedSparkleTime. Setters such
 * as endToSmallGlow and AvatarSparkle start them, and UpdateCharGlow and UpdateCharSparkle advance
 * them each frame.
 */
using UnityEngine;
using System.Collections.Generic;
using RalveRix;

public partial class Character
{

    /// <summary>
    /// Returns the character to a neutral action state. It clears the forced-change, jump-ball,
    /// replay and three-point-after-drive-in flags, sets the hand back to the right, and then calls
    /// each action's own Clear*Param helper.
    /// </summary>
    public void clearActParams()
    {
        m_bIsForceChange = false;
        m_fForceChangeTime = 0.0f;
        canJumpBall = false;
        Is3PointShootAfterDirveIn = false;
        m_bIsNeedReplayForced = false;
        m_eHandIndex = HandIndex.HAND_RIGHT;
        ClearBackDownParam();
        ClearDunkParam();
        ClearBlockParam();
        ClearCelebrateParam();
        ClearCrossOverParam();
        ClearCutInParam();
        ClearDirveInParam();
        ClearDunkParam();
        ClearFaceUpParam();
        ClearFakeAroundParam();
        ClearLayUpParam();
        ClearMoveParam();
        ClearPassOutParam();
        ClearPassInParam();
        ClearReboundParam();
        ClearRequestBallParam();
        ClearScreenParam();
        ClearShootParam();
        ClearStandParam();
        ClearTipInParam();
    }

    #region clear all res

    /// <summary>
    /// Tears down everything the character created: effect objects, the avatar, the motion handler
    /// and the head UI. It also stops listening to ball ownership changes and resets the glow and
    /// created flags. Each reference is nulled after it is destroyed, so a second call skips the
    /// destroy steps that were already done.
    /// </summary>
    public void clearAllRes()
    {
        if (drageffectObj != null)
        {
            EffectSys.Instance.DestroyEffect(drageffectObj);
            drageffectObj = null;
        }
        if (runeffectObj != null)
        {
            EffectSys.Instance.DestroyEffect(runeffectObj);
            runeffectObj = null;
        }

        if (mAvatar != null)
        {
            mAvatar.DestroyAvatar();
            mAvatar = null;
        }

        // Bip001 is dropped along with the avatar references.
        Bip001 = null;

        if (mMotionHander != null)
        {
            mMotionHander.dispose();
            mMotionHander = null;
        }

        if (mCharUI != null)
        {
            mCharUI.ClearCharUI();
            mCharUI = null;
        }
        delBottomEffect();

        // Unsubscribing stops a torn-down character from being called when the ball's owner
        // changes. In C#, removing a handler that was never added leaves the event unchanged.
        BasketBall.OnBallPostBelongIDChange -= OnBallBelongIDChange;

        bMoveCushion = false;

        bShowGlow = false;
        
        bCreatedAlready = false;
        // The fancy and coach skill panels and the skill preview are cleared only for the local
        // player's character.
        if (isMe)
        {
            if (UISkill_Fancy_1 != null)
            {
                UISkill_Fancy_1.Clear();
                UISkill_Fancy_1 = null;
            }
            if (UISkill_Coach != null)
            {
                UISkill_Coach.Clear();
                UISkill_Coach = null;
            }
            RalveRix.SkillPreview.Clear();
        }
        // Runs last, after every asset reference above has been nulled, so those assets can count
        // as unused when Unity unloads them.
        Resources.UnloadUnusedAssets();
    }

    #endregion

    #region base

    #region base private functions


    /// <summary>
    /// Flattens the vector from the character to the rim onto the ground plane and measures its
    /// angle to the avatar's forward vector. Vector3.Angle returns degrees from 0 to 180. The
    /// result is true only when the angle is under leeway, which defaults to 1 degree; for example,
    /// a rim straight ahead gives 0, which is true.
    /// </summary>
    bool isRoleBasketryInSameDir(double leeway = 1.0f)
    {
        Vector3 v3Basketry = Basketery.Instance.GetRimPositon() - mVecPos;
        v3Basketry.y = 0f;
        float fAngle = Vector3.Angle(v3Basketry, mAvatarObj.transform.forward);

        return fAngle < leeway;
    }

    /// <summary>
    /// Turns the avatar's current yaw (mfRotate) into a horizontal unit vector. The y component is
    /// zeroed before Normalize, so the result always lies flat on the court.
    /// </summary>
    public Vector3 mVecDir
    {
        get
        {
            Vector3 vecDir = GetVector(mfRotate);
            vecDir.y = 0;
            vecDir.Normalize();

            return vecDir;
        }
    }

    /// <summary>
    /// Same as mVecDir, but built from the motion handler's target yaw rather than the current one.
    /// When there is no motion handler, mfRotateAim is 0 and this uses a yaw of 0.
    /// </summary>
    public Vector3 mVecDirAim
    {
        get
        {
            Vector3 vecDir = GetVector(mfRotateAim);
            vecDir.y = 0;
            vecDir.Normalize();

            return vecDir;
        }
    }

    /// <summary>
    /// Caches the current map's four bounds in fields, so later movement code can read them without
    /// querying MapManager again.
    /// </summary>
    void InitMoveField()
    {
        m_fMoveFieldLeft = MapManager.Instance.GetCurMapLeft();//场地左边界
        m_fMoveFieldRight = MapManager.Instance.GetCurMapRight();//场地右边界
        m_fMoveFieldUp = MapManager.Instance.GetCurMapUp();//篮板
        m_fMoveFieldBottom = MapManager.Instance.GetCurMapBottom(); //场地底部
    }

    /// <summary>
    /// The int overload of Random.Range excludes its upper bound, so every index from 0 to Length-1
    /// can be picked. An empty array gives index 0 and throws an IndexOutOfRangeException.
    /// </summary>
    int randomValue(int[] arr)
    {
        return arr[Random.Range(0, arr.Length)];
    }

    #endregion

    #region 基础公共函数

    /// <summary>
    /// Asks the ball singleton whether this character's mID holds the ball.
    /// </summary>
    public bool hasBall
    {
        get
        {
            return BasketBall.Instance.HasBall(mID);
        }
    }

    #endregion

    #region GA方法

    /// <summary>
    /// Picks the pass target whose direction lies closest to where this character is aiming. For
    /// each teammate from getAllTeammates(0) that is neither in the air nor on the ground and has
    /// mCanPassIn set, it measures the angle between GetVector3 of the two positions and
    /// mVecDirAim. It keeps the teammate with the smallest angle; for example, teammates at 30 and
    /// 100 degrees give the 30-degree one. Returns null when no teammate qualifies.
    /// </summary>
    public Character GAGetPassPlayer()
    {
        Vector3 dirPos;
        float fadiu = 0;
        // Starts at 360, above the largest angle Vector3.Angle can return (180), so the first
        // eligible teammate always replaces it.
        float min = 360;
        Character minChara = null;
        foreach (Character chara in CharManager.Instance.getAllTeammates(0))
        {
            if (chara.mIsInFly || chara.mIsInGround)
            {
                continue;
            }
            else if (chara.mCanPassIn)
            {
                dirPos = GetVector3(this.mVecPos, chara.mVecPos);
                fadiu = Vector3.Angle(dirPos, this.mVecDirAim);
                if (fadiu < min)
                {
                    min = fadiu;
                    minChara = chara;
                }
            }
        }
        return minChara;
    }

    /// <summary>
    /// Returns the first enemy, in getAllEnemys(0) order, that is shooting, dunking, laying up, or
    /// in the pass-in state with the AlleyoopFake skill type. Returns null when no enemy matches.
    /// </summary>
    public Character GAGetShootEnemy()
    {
        foreach (Character chara in CharManager.Instance.getAllEnemys(0))
        {
            Cmd.CHARACTER_STATE state = chara.mCurState;
            Cmd.CharSkillTypeEnum eCharSkillTypeEnum = chara.mCurStateType;

            if (
                    state == Cmd.CHARACTER_STATE.STATE_SHOOT ||
                    state == Cmd.CHARACTER_STATE.STATE_DUNK ||
                    state == Cmd.CHARACTER_STATE.STATE_LAYUP ||
                    (state == Cmd.CHARACTER_STATE.STATE_PASSIN && eCharSkillTypeEnum == Cmd.CharSkillTypeEnum.AlleyoopFake)
                )
            {
                return chara;
            }
        }
        return null;
    }


    #region


    /// <summary>
    /// Only opponents that isOpponentGray marks are turned gray. The brightness is also reset to 1,
    /// which undoes any sparkle or highlight.
    /// </summary>
    public void SetSkinGray()//特殊高亮灰色语句：用来在出手投篮的一瞬间，将可能之前高亮的人员重新变灰灰
    {
        if (mAvatar == null)
            return;
        if (isOpponentGray)
        {
            mAvatar.ShowCombineGray();
            mAvatar.SetAvatarLightNess(1.0f);
        }
    }

    /// <summary>
    /// Unlike SetSkinGray, this applies the normal look to every character, whatever isOpponentGray
    /// says.
    /// </summary>
    public void ForceSetSkinNormal()//特殊高亮灰色语句：用来在出手投篮的一瞬间，将可能之前高亮的人员重新变回白色
    {
        if (mAvatar == null)
            return;
        mAvatar.ShowCombineNormal();
        mAvatar.SetAvatarLightNess(1.0f);
    }

    /// <summary>
    /// Restores the base look: gray for opponents marked by isOpponentGray and normal for everyone
    /// else. It also resets brightness to 1 and shows the bottom effect again.
    /// </summary>
    public void resetCharsBallRights()
    {
        if (mAvatar == null)
            return;

        if (isOpponentGray)
        {
            mAvatar.ShowCombineGray();
        }
        else
        {
            mAvatar.ShowCombineNormal();
        }
        mAvatar.SetAvatarLightNess(1.0f);
        showBottomEffect();
    }
    #endregion

    /// <summary>
    /// Starts the enemy trail or the normal trail, chosen by isOpponentGray.
    /// </summary>
    public void beginTrail()
    {
        if (mAvatar == null)
            return;
        if (isOpponentGray)
        {
            mAvatar.BeginEnemyShaft();
        }
        else
        {
            mAvatar.BeginShaft();
        }
    }

    /// <summary>
    /// Picks the trail to stop from isOpponentGray at the time of this call, so it stops the same
    /// trail beginTrail started only if that value has not changed in between.
    /// </summary>
    public void endTrail()
    {
        if (mAvatar == null)
            return;
        if (isOpponentGray)
        {
            mAvatar.StopEnemyShaft();
        }
        else
        {
            mAvatar.StopShaft();
        }
    }

    /// <summary>
    /// True only for non-teammates, and only while the global opponent-gray option is on and no
    /// shot replay is running.
    /// </summary>
    public bool isOpponentGray
    {
        get
        {
            return !isTeammate && GameSysManager.isOpponentGrayOn && !ReplaySys.Instance.isShotReplaying;
        }
    }

    public void StartTweenSprite(int spriteType, int spriteBgType = 1)
    {
        if (mCharUI != null)
        {
        }
    }

    /// <summary>
    /// Like the other head-UI wrappers below, this forwards to mCharUI when it exists and does
    /// nothing otherwise.
    /// </summary>
    public void StartTweenLabel(string text)
    {
        if (mCharUI != null)
        {
            mCharUI.StartTweenLabel(text);
        }
    }

    public void PlayCharHeadTipEffect(HeadTip type)
    {
        if (mCharUI != null)
        {
            mCharUI.PlayCharHeadTipEffect(type);
        }
    }

    /// <summary>
    /// The quick-message id goes unchanged to the UI's StartTweenMessage.
    /// </summary>
    public void PlayCharQuickMessage(uint msgid)
    {
        if (mCharUI != null)
        {
            mCharUI.StartTweenMessage(msgid);
        }
    }

    /// <summary>
    /// Puts the glow state back to none and takes the avatar out of the glow pass, but only when a
    /// glow is being shown.
    /// </summary>
    public void removeCharGlow()
    {
        if (bShowGlow)
        {
            curglowState = GlowState.none;
            mAvatar.RemoveObjectFromGlow();
            bShowGlow = false;
        }
    }

    /// <summary>
    /// Does nothing unless bShowGlow is already true; this method never sets that flag. It removes
    /// the avatar from the glow pass and adds it again before applying the new color and intensity.
    /// </summary>
    public void beginCharGlow(Color color, float intensity)
    {
        if (!bShowGlow || mAvatar == null)
        {
            return;
        }
        mAvatar.RemoveObjectFromGlow();
        mAvatar.AddObjectToGlow();
        mAvatar.SetGlowColor(color);
        mAvatar.SetIntensity(intensity);
    }

    /// <summary>
    /// Reads a glow window's begin and end times from the action key data of skill type eType.
    /// bGlow true reads the first begin/end pair and false reads the second pair, which
    /// endToSmallGlow uses for the fade-out.
    /// </summary>
    public void GetGlowStartAndEnd(int eType, ref float startTime, ref float endTime, bool bGlow = true)
    {
        if (bGlow)
        {
            startTime = getMagicEventTime(eType, ActionKeyType.MT_GLOWEFFECT_BEGIN_1);
            endTime = getMagicEventTime(eType, ActionKeyType.MT_GLOWEFFECT_END_1);
        }
        else
        {
            startTime = getMagicEventTime(eType, ActionKeyType.MT_GLOWEFFECT_BEGIN_2);
            endTime = getMagicEventTime(eType, ActionKeyType.MT_GLOWEFFECT_END_2);
        }
    }

    public void beginToBigGlow()
    {
    }

    /// <summary>
    /// Switching to the duration state freezes the intensity, because UpdateCharGlow changes it
    /// only in the toStrong and toSmall states.
    /// </summary>
    public void lastGlow()
    {
        if (!bShowGlow)
            return;
        curglowState = GlowState.duration;
    }

    /// <summary>
    /// Starts the fade from maxGlow down to minGlow. It restarts the timer and sets totalGlowTime
    /// to the length of the current skill's second glow window; for example, a window from 0.5 to
    /// 0.8 gives a 0.3-second fade.
    /// </summary>
    public void endToSmallGlow()
    {
        if (!bShowGlow)
            return;
        curglowState = GlowState.toSmall;

        float startTime = 0f;
        float endTime = 0f;
        GetGlowStartAndEnd((int)mCurStateType, ref startTime, ref endTime, false);
        elapsedGlowTime = 0f;
        totalGlowTime = (endTime - startTime);
    }

    /// <summary>
    /// Advances the glow timer each frame and lerps the intensity between minGlow and maxGlow in
    /// the direction set by curglowState. Mathf.Lerp clamps t to 0..1, so once elapsedGlowTime
    /// passes totalGlowTime the intensity stays at the end value. For example, with a total of 0.3
    /// and an elapsed time of 0.15, the intensity is halfway.
    /// </summary>
    public void UpdateCharGlow()
    {
        if (!bShowGlow || mAvatar == null)
            return;
        elapsedGlowTime += Time.deltaTime;
        switch (curglowState)
        {
            case GlowState.toStrong:
                mAvatar.SetIntensity(Mathf.Lerp(minGlow, maxGlow, elapsedGlowTime / totalGlowTime));
                break;
            case GlowState.toSmall:
                mAvatar.SetIntensity(Mathf.Lerp(maxGlow, minGlow, elapsedGlowTime / totalGlowTime));
                break;
        }
    }

    #region thumb avatar

    public void ThumbUPAvatarGlow()
    {

    }

    /// <summary>
    /// A sparkle starts only when match tips are enabled and no replay is running. Calling this
    /// again while a sparkle is active restarts its timer from 0.
    /// </summary>
    public void AvatarSparkle()
    {
        bSparkle = GameSysManager.bRoleMatchTips && !ReplaySys.Instance.isReplaying;

        if (bSparkle)
        {
            elapsedSparkleTime = 0.0f;
        }
    }

    /// <summary>
    /// Plays the sparkle in three phases. While the elapsed time is under COLLISION_GAP, brightness
    /// rises from minSparkle toward maxSparkle using elapsed/0.3. Past 0.4 seconds the sparkle ends
    /// and the avatar's look and brightness are reset. In between, brightness falls back toward
    /// minSparkle; for example, at 0.35 seconds the factor is (0.35−0.3)/0.3 ≈ 0.17.
    /// </summary>
    public void UpdateCharSparkle()
    {
        if (!bSparkle || mAvatar == null)
            return;

        elapsedSparkleTime += Time.deltaTime;

        if (elapsedSparkleTime < COLLISION_GAP)
        {
            mAvatar.SetAvatarLightNess(Mathf.Lerp(minSparkle, maxSparkle, elapsedSparkleTime / 0.3f));
        }
        else if (elapsedSparkleTime > 0.4f)
        {
            bSparkle = false;
            mAvatar.ResetAvatarSparkle(isOpponentGray);
            mAvatar.SetAvatarLightNess(1.0f);  //置为默认值
        }
        else
        {
            mAvatar.SetAvatarLightNess(Mathf.Lerp(maxSparkle, minSparkle, (elapsedSparkleTime - 0.3f) / 0.3f));
        }
    }

    public void PrintMaterialInfo()
    {
        mAvatar.PrintMaterialInfo();
    }
    #endregion

    #endregion

    #region event functions

    #region 组合事件
    /// <summary>
    /// Chooses between a back-down and a crossover from the direction being pushed relative to the
    /// rim. With no move key held, it always backs down. Otherwise it measures the angle between
    /// the input direction and the flattened direction to the rim; for example, pushing straight at
    /// the rim gives 0 degrees, which is below fForwardAngle and leads to a back-down.
    /// </summary>
    public void Event_KeyWA_Mixed()
    {
        int dir = 0;
        if (IsMoveKeyDown(ref dir))
        {
            float rate = 0;
            Vector3 moveDir = GetMoveKeyInputDir(dir, ref rate);
            Vector3 rimDir = mRimPos - mVecPos;
            rimDir.y = 0;
            float angle = Vector3.Angle(rimDir, moveDir);
            float cross_y = Vector3.Cross(rimDir, moveDir).y;

            if (angle < fForwardAngle)
            {
                Event_BackDown();
            }
            else if (angle > fBackwardAngle)
            {
                // Pushing away from the rim leads to a back-down only when isSkillFitOut passes
                // for this skill mask; otherwise it falls through to a crossover.
                if (isSkillFitOut(2048ul, RalveRix.SkillType.SkillNormal))
                    Event_BackDown();
                else
                    Event_CrossOver();
            }
            else
            {
                if (cross_y > 0)
                {
                    Event_CrossOver();
                }
                else
                {
                    Event_CrossOver();
                }
            }
        }
        else
            Event_BackDown();
    }

    /// <summary>
    /// Only guards (PRO_G, PRO_PG and PRO_SG, per mIsGuard) make a diving catch; every other
    /// profession tips the ball out.
    /// </summary>
    public void Event_KeyAS_Mixed()
    {
        if (mIsGuard)
        {
            Event_DiveCatch();
        }
        else
        {
            Event_TipOut();
        }
    }

    #endregion

    #region isNeedForceReplay

    public bool isNeedReplayForced
    {
        get
        {
            return m_bIsNeedReplayForced;
        }
        set
        {
            m_bIsNeedReplayForced = value;
        }
    }

    public Vector3 forceReplayPos
    {
        get
        {
            return m_vecForceReplayPos;
        }
        set
        {
            m_vecForceReplayPos = value;
        }
    }
    public float forceReplayRotate
    {
        get
        {
            return m_fForceReplayRotate;
        }
        set
        {
            m_fForceReplayRotate = value;
        }
    }

    /// <summary>
    /// Applies a pending forced replay position once. It snaps the motion to the stored position
    /// and rotation, returns the character to the stand state, clears the flag so later calls do
    /// nothing, and tells the camera playback component that this happened. clearActParams also
    /// clears the flag without applying the pose.
    /// </summary>
    public void forceReplayPosAndRotate()
    {
        if (isNeedReplayForced == true)
        {
            SetMotionPos(forceReplayPos);
            SetMotionRotate(forceReplayRotate);
            revToStandState();
            isNeedReplayForced = false;
            FSCamera.ComponentPlayBack.HaveForcedReplayPosAndRot = true;
        }
    }
    #endregion
    #endregion

    #region member variables

    public int mTeamID
    {
        get { return m_nTeamID; }
        set { m_nTeamID = value; }
    }

    public int mModelID
    {
        get { return m_nModelID; }
        set { m_nModelID = value; }
    }
    public int mModelSex
    {
        get { return m_nModelSex; }
        set { m_nModelSex = value; }
    }
    public int mSkinID
    {
        get { return m_nSkinID; }
        set { m_nSkinID = value; }
    }
    public int mFaceID
    {
        get { return m_nFaceID; }
        set { m_nFaceID = value; }
    }
    public float mModelScale
    {
        get { return m_fModelScale; }
        set { m_fModelScale = value; }
    }

    public bool mIsForceChange
    {
        get { return m_bIsForceChange; }
        set { m_bIsForceChange = value; }
    }

    public Cmd.UserProfession mProfession {
		get { return m_eProfession; }
		set{ m_eProfession = value;}
	}

    /// <summary>
    /// Guard and forward are decided by the profession groups shown here; a center (PRO_C) counts
    /// as neither.
    /// </summary>
    public bool mIsGuard
    {
        get { return mProfession == Cmd.UserProfession.PRO_G || mProfession == Cmd.UserProfession.PRO_PG || mProfession == Cmd.UserProfession.PRO_SG;  }
    }

    public bool mIsForward
    {
        get { return mProfession == Cmd.UserProfession.PRO_F || mProfession == Cmd.UserProfession.PRO_PF || mProfession == Cmd.UserProfession.PRO_SF; }
    }

    public List<int> mPartList
    {
        get { return m_ePartList; }
        set { m_ePartList = value; }
    }

    /// <summary>
    /// Copies each attribute the switch recognizes into its stat field, and ignores attribute types
    /// it does not list. If the list holds the same type twice, the later value wins. Passing a
    /// null list throws when the foreach starts.
    /// </summary>
    public void SetCharacterAttribute(List<Cmd.OneAttr> attrs)
    {
        foreach (Cmd.OneAttr attr in attrs)
        {
            switch (attr.attrtype)
            {
                case Cmd.AttrType.Stat2Point:
                    mStat2Point = attr.value;
                    break;
                case Cmd.AttrType.Stat3Point:
                    mStat3Point = attr.value;
                    break;
                case Cmd.AttrType.StatBlock:
                    mStatBlock = attr.value;
                    break;
                case Cmd.AttrType.StatClose:
                    mStatClose = attr.value;
                    break;
                case Cmd.AttrType.StatDribble:
                    mStatDribble = attr.value;
                    break;
                case Cmd.AttrType.StatDrive:
                    mStatDrive = attr.value;
                    break;
                case Cmd.AttrType.StatJump:
                    mStatJump = attr.value;
                    break;
                case Cmd.AttrType.StatPass:
                    mStatPass = attr.value;
                    break;
                case Cmd.AttrType.StatRebound:
                    mStatRebound = attr.value;
                    break;
                case Cmd.AttrType.StatRun:
                    mStatRun = attr.value;
                    break;
                case Cmd.AttrType.StatSteal:
                    mStatSteal = attr.value;
                    break;
                case Cmd.AttrType.StatStr:
                    mStatStr = attr.value;
                    break;

            }
        }
    }
	
    /// <summary>
    /// Returns Vector3.zero when there is no avatar object, so callers cannot tell a missing avatar
    /// from one standing at the origin.
    /// </summary>
    public Vector3 mVecPos
    {
        get { if (mAvatarObj != null) return mAvatarObj.transform.position; return Vector3.zero; }
    }

    /// <summary>
    /// The position the motion handler is heading to, or zero when there is no motion handler.
    /// </summary>
    public Vector3 mVecPosAim
    {
        get
        {
            if (mMotionHander != null)
            {
                return mMotionHander.targetPos;
            }
            return Vector3.zero;
        }
    }

    /// <summary>
    /// The live avatar position, converted by MatchTinyUtil.SendServerVec before it is sent.
    /// </summary>
    public Vector3 sendToServerPos
    {
        get { return MatchTinyUtil.SendServerVec(mVecPos); }
    }

    public Vector3 mVecServerPos
    {
        get { return m_vecServerPos; }
        set { m_vecServerPos = value; }
    }

    /// <summary>
    /// transform.eulerAngles.y lies in the range [0, 360); the value is 0 when there is no avatar
    /// object.
    /// </summary>
    public float mfRotate
    { 
        get 
        {
            if (mAvatarObj != null)
                return mAvatarObj.transform.eulerAngles.y;
            else 
                return 0f; 
        } 
    }

    public float mfRotateAim
    {
        get
        {
            if (mMotionHander != null)
            {
                return mMotionHander.targetEulerY;
            }
            return 0f;
        }
    }

    public float mfServerRotate
    {
        get { return m_fServerRotate; }
        set { m_fServerRotate = value; }
    }

    /// <summary>
    /// The collision radius is a fixed 0.5 for every character, whatever their profession.
    /// </summary>
    public float mfCylinderSize//半径
    {
        get { return 0.5f; }
    }

    public Cmd.CHARACTER_STATE mCurState
    {
        get { return m_eCurState; }
        set { m_eCurState = value; }
    }

    public Cmd.CHARACTER_STATE mPerState
    {
        get { return m_ePreState; }
        set { m_ePreState = value; }
    }

    public bool mbCanJumpBall//可以获得跳球的权利
    {
        get { return canJumpBall; }
        set { canJumpBall = value; }
    }

    public BALL_STATE mBallState
    {
        get { return BasketBall.Instance.eBallState; }
    }

    public Vector3 mBallPos
    {
        get { return BasketBall.Instance.GetPos(); }
    }

    /// <summary>
    /// Recomputed on every read from the attacking team ID and the ball owner, and stored in
    /// m_eFSMPlay as well as returned. On the attacking team, the holder is ATTACK and everyone
    /// else is OFFENCE. An attackTeamID of 0 gives FSM_NO, and any other team is DEFENCE.
    /// </summary>
    public FSM_PLAY mFSMPlay
    {
        get
        {
            ulong owner_id = BasketBall.Instance.mBelongID;
            int attack_team = CharManager.Instance.attackTeamID;
            if (attack_team == mTeamID)//攻击方
            {
                if (owner_id == mID)
                {
                    m_eFSMPlay = FSM_PLAY.FSM_PLAY_ATTACK;
                }
                else
                {
                    m_eFSMPlay = FSM_PLAY.FSM_PLAY_OFFENCE;
                }
            }
            else if (attack_team == 0)
            {
                m_eFSMPlay = FSM_PLAY.FSM_NO;
            }
            else//防守方
            {
                m_eFSMPlay = FSM_PLAY.FSM_PLAY_DEFENCE;
            }
            return m_eFSMPlay;
        }
    }


    /// <summary>
    /// Same as mFSMPlay, except it also reports FSM_NO on both sides when the ball has no owner
    /// (owner ID 0). It writes the same m_eFSMPlay field, so that cached value reflects whichever
    /// of the two properties was read last.
    /// </summary>
    public FSM_PLAY mFSMOPShow
    {
        get
        {
            ulong owner_id = BasketBall.Instance.mBelongID;
            int attack_team = CharManager.Instance.attackTeamID;
            if (attack_team == mTeamID)//攻击方
            {
                if (owner_id == mID)
                {
                    m_eFSMPlay = FSM_PLAY.FSM_PLAY_ATTACK;
                }
                else if (owner_id == 0)
                {
                    m_eFSMPlay = FSM_PLAY.FSM_NO;
                }
                else
                {
                    m_eFSMPlay = FSM_PLAY.FSM_PLAY_OFFENCE;
                }
            }
            else if (attack_team == 0)
            {
                m_eFSMPlay = FSM_PLAY.FSM_NO;
            }
            else//防守方
            {
                if (owner_id == 0ul)
                {
                    m_eFSMPlay = FSM_PLAY.FSM_NO;
                }
                else
                {
                    m_eFSMPlay = FSM_PLAY.FSM_PLAY_DEFENCE;
                }
            }
            return m_eFSMPlay;
        }
    }

    /// <summary>
    /// A fixed height per profession: center 200, power forward 190, small forward and forward 180,
    /// the guard roles 170, and 180 for anything else.
    /// </summary>
    public float mHeight
    {
        get
        {
            switch (mProfession)
            {
                case Cmd.UserProfession.PRO_C:
                    return 200.0f;
                case Cmd.UserProfession.PRO_PF:
                    return 190.0f;
                case Cmd.UserProfession.PRO_SF:
                case Cmd.UserProfession.PRO_F:
                    return 180.0f;
                case Cmd.UserProfession.PRO_SG:
                case Cmd.UserProfession.PRO_PG:
                case Cmd.UserProfession.PRO_G:
                    return 170.0f;
                default:
                    return 180.0f;
            }
        }
    }

    #endregion



    #region Event

    /// <summary>
    /// Entry point for numeric key codes. While isCanGetKey is false, the only key that gets
    /// through is a move key pressed during the three-second wait or after a goal; every other key
    /// is dropped. While catching, only move keys get through. Codes 1 to 8 are directions, the
    /// other listed codes go to their own handlers, and unlisted codes such as 15 and 18 do
    /// nothing.
    /// </summary>
    public void GenerateState(int nKeyCode)
    {
        if (!isCanGetKey)
        {
            if ((MatchSys.Instance.isIn3secondWaiting || MatchSys.Instance.isCanMoveAfterGoalIn) && isMoveKey(nKeyCode))
            {
                Event_KeyCode_Dir(nKeyCode);
            } 
            return;
        }

        if (isCatchState && !isMoveKey(nKeyCode))
        {
            return;
        }

        switch (nKeyCode)
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
                Event_KeyCode_Dir(nKeyCode);
                break;
            case 9:
                Event_KeyCode_A(nKeyCode);
                break;
            case 10:
                Event_KeyCode_S(nKeyCode);
                break;
            case 12:
                Event_KeyCode_W(nKeyCode);
                break;
            case 19:
                Event_KeyCode_D_(nKeyCode);
                break;
            case 11:
                Event_KeyCode_D(nKeyCode);
                break;
            case 20:
                Event_KeyCode_D_D(nKeyCode);
                break;
                
            case 13:
                Event_KeyCode_F(nKeyCode);
                break;
            case 14:
                Event_KeyCode_G(nKeyCode);
                break;
                
            case 16:
                Event_KeyCode_Q(nKeyCode);
                break;
            case 17:
                Event_KeyCode_E(nKeyCode);
                break;
            case 21:
                Event_KeyCode_D_S(nKeyCode);
				break;
		}
    }

    #region 方向状态，和站立-移动

    /// <summary>
    /// 处理A,S,W,D键盘，判断转到站立-移动状态
    /// </summary>
    public void Event_KeyCode_Dir(int nKeyCode)
    {
        // Moves when the current state allows it, otherwise turns the key into a pivot step in the
        // pivot state. In any other state the direction key is ignored.
        if (isStateCanMove)
        {
            Event_Move(nKeyCode);
        }
        else if (mCurState == Cmd.CHARACTER_STATE.STATE_PIVOT)
        {
            Event_Pivot(nKeyCode);
        }
    }
    #endregion

    public void Event_KeyCode_F(int keycode)
    {
    }

    /// <summary>
    /// Acts only for the ball handler with the ball in hand. Skills are tried in a fixed order: a
    /// dunk, then a layup, then an alleyoop if either of its two masks passes isSkillFitOut. If
    /// none fits, nothing happens.
    /// </summary>
    public void Event_KeyDown_F_Check()
    {
        BALL_STATE ball = BasketBall.Instance.eBallState;
        if (ball == BALL_STATE.STATE_USEBALL)//在手的时候
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_PLAY_ATTACK:
                    bool canAnyDunk = isSkillFitOut(8388608ul, RalveRix.SkillType.SkillNormal);
                    if (canAnyDunk)
                        Event_AnyDunk();
                    else if (isSkillFitOut(67108864ul, RalveRix.SkillType.SkillNormal))
                        Event_AnyLayup();
                    else if (isSkillFitOut(134217728ul, RalveRix.SkillType.SkillNormal) || isSkillFitOut(536870912ul, RalveRix.SkillType.SkillNormal))
                        Event_Alleyoop();
                    break;
            }
        }
    }

    /// <summary>
    /// Q and E behave the same: the ball handler makes a direct pass.
    /// </summary>
    public void Event_KeyDown_Q_Check()
    {
        if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL && mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK)
        {
            Event_DirectPass();
        }
    }

    public void Event_KeyDown_E_Check()
    {
        if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL && mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK)
        {
            Event_DirectPass();
        }
    }

    /// <summary>
    /// Only defenders act, and only while the ball is in someone's hands: they face up
    /// automatically. Attack and offence roles do nothing.
    /// </summary>
    public void Event_AutoProgram_Check()
    {
        BALL_STATE ball = BasketBall.Instance.eBallState;
        if (ball != BALL_STATE.STATE_USEBALL) return;
        switch (mFSMPlay)
        {
            case FSM_PLAY.FSM_PLAY_ATTACK:
                break;
            case FSM_PLAY.FSM_PLAY_OFFENCE:
                break;
            case FSM_PLAY.FSM_PLAY_DEFENCE:
                Event_AutoFaceUp();
                break;
        }
    }

    /// <summary>
    /// Drops the ball, but only for the attacking ball handler with the ball in hand.
    /// </summary>
    public void Event_KeyCode_G(int keycode)
    {
        BALL_STATE ball = BasketBall.Instance.eBallState;
        if (ball == BALL_STATE.STATE_USEBALL)
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_PLAY_ATTACK:
                    Event_DropBall();
                    break;
            }
        }
    }

    public void Event_KeyCode_Q(int keycode)
    {
    }

    public void Event_KeyCode_E(int keycode)
    {
    }

    /// <summary>
    /// A follow-up input that has an effect only in the middle of a layup.
    /// </summary>
    public void Event_KeyCode_D_S(int keyCode)
    {
        if (mCurState != Cmd.CHARACTER_STATE.STATE_LAYUP)
            return;
       Event_Layup_D_S();
    }

    /// <summary>
    /// With the ball in hand: the handler backs down, teammates set a screen and defenders face up.
    /// While a pass is in the air, teammates screen and defenders box out. In any other ball state
    /// every role except the handler boxes out.
    /// </summary>
    public void Event_KeyCode_W(int keycode)
    {
        BALL_STATE ball = BasketBall.Instance.eBallState;
        if (ball == BALL_STATE.STATE_USEBALL)	//在手的时候
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_PLAY_ATTACK:
                    Event_BackDown();
                    break;
                case FSM_PLAY.FSM_PLAY_OFFENCE:
                    Event_Screen();
                    break;
                case FSM_PLAY.FSM_PLAY_DEFENCE:
                    Event_FaceUp();
                    break;
            }
        }
        else if (ball == BALL_STATE.STATE_USEBALL_PASS)
        {
			switch (mFSMPlay)
			{
			case FSM_PLAY.FSM_PLAY_OFFENCE:
				Event_Screen();
				break;
			case FSM_PLAY.FSM_PLAY_DEFENCE:
				Event_BoxOut();
				break;
			}
        }
        else//无球的状态
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_NO:
                    Event_BoxOut();
                    break;
                case FSM_PLAY.FSM_PLAY_OFFENCE:
                    Event_BoxOut();
                    break;
                case FSM_PLAY.FSM_PLAY_DEFENCE:
                    Event_BoxOut();
                    break;
            }
        }
    }

    /// <summary>
    /// Acts only with the ball in hand: the handler crosses over and attacking teammates cut in.
    /// Defenders get no action here.
    /// </summary>
    public void Event_KeyCode_A(int keycode)
    {
        BALL_STATE ball = BasketBall.Instance.eBallState;
        if (ball == BALL_STATE.STATE_USEBALL)	//在手的时候
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_PLAY_ATTACK:
                    Event_CrossOver();
                    break;
                case FSM_PLAY.FSM_PLAY_OFFENCE:
                    Event_CutIn();
                    break;
                case FSM_PLAY.FSM_PLAY_DEFENCE:
                    break;
            }
        }
    }

    /// <summary>
    /// While the ball is held or being passed: the handler passes, teammates ask for the ball and
    /// defenders try a steal with the same key code. During a shot nothing happens. In every other
    /// ball state any role makes a diving catch.
    /// </summary>
    public void Event_KeyCode_S(int keycode)
    {
        BALL_STATE ball = BasketBall.Instance.eBallState;
        if (ball == BALL_STATE.STATE_USEBALL || ball == BALL_STATE.STATE_USEBALL_PASS)
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_PLAY_ATTACK:
                    Event_Pass();
                    break;
                case FSM_PLAY.FSM_PLAY_OFFENCE:
                    Event_RequestBall();
                    break;
                case FSM_PLAY.FSM_PLAY_DEFENCE:
                    Event_Steal(keycode);
                    break;
            }
        }
        else if (ball == BALL_STATE.STATE_USEBALL_SHOOT)
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_PLAY_OFFENCE:
                    break;
                case FSM_PLAY.FSM_PLAY_DEFENCE:
                    break;
            }
        }
        else
        {
            Event_DiveCatch();
        }
    }

    /// <summary>
    /// Only during an alleyoop fake (normal or three-point) does this set ShouldAllyoopShoot, for
    /// the alleyoop logic to read later.
    /// </summary>
    public void Event_KeyCode_D_(int keycode)
    {
        if ((mCurStateType == Cmd.CharSkillTypeEnum.AlleyoopFake || mCurStateType == Cmd.CharSkillTypeEnum.AlleyoopFake3Point) )//空接假动作中
        {
            ShouldAllyoopShoot = true;
        } 
    }

    /// <summary>
    /// Chooses the D action from the ball state and the role. In hand: the handler shoots,
    /// teammates go for the rebound and defenders block. On a loose ball with no attacking team,
    /// the character with jump-ball rights tips off and anyone else rebounds.
    /// </summary>
    public void Event_KeyDown_D_Check()
    {
        BALL_STATE ball = BasketBall.Instance.eBallState;
        if (ball == BALL_STATE.STATE_USEBALL)
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_PLAY_ATTACK:
                    // The profiler sample wraps only Event_Shoot, so its cost shows up on its own
                    // in the profiler.
                    ProfilerSample.BeginSample("Event_Shoot");
                    Event_Shoot();
                    ProfilerSample.EndSample();
                    break;
                case FSM_PLAY.FSM_PLAY_OFFENCE:
                    Event_Rebound();
                    break;
                case FSM_PLAY.FSM_PLAY_DEFENCE:
                    Event_Block();
                    break;
            }
        }
        else if (ball == BALL_STATE.STATE_USEBALL_SHOOT)
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_PLAY_OFFENCE:
                    Event_Rebound();
                    break;
                case FSM_PLAY.FSM_PLAY_DEFENCE:
                    Event_Block();
                    break;
            }
        }
        else if (ball == BALL_STATE.STATE_LOSEBALL)
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_NO:
                    if (mbCanJumpBall)
                        Event_TipOff();
                    else
                        Event_Rebound();
                    break;
                case FSM_PLAY.FSM_PLAY_OFFENCE:
                    Event_Rebound();
                    break;
                case FSM_PLAY.FSM_PLAY_DEFENCE:
                    Event_Rebound();
                    break;
            }
        }
        else if (ball == BALL_STATE.STATE_USEBALL_PASS)
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_PLAY_OFFENCE:
                    Event_Rebound();
                    break;
                case FSM_PLAY.FSM_PLAY_DEFENCE:
                    Event_Block();
                    break;
            }
        }
        else
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_NO:
                    if (mbCanJumpBall)
                        Event_TipOff();
                    else
                        Event_Rebound();
                    break;
            }
        }
    }

    public void Event_KeyCode_D(int keycode)
    {
        if (mFSMPlay == FSM_PLAY.FSM_PLAY_ATTACK && !CharManager.Instance.canScore)
            return;
    }

    /// <summary>
    /// A second D press continues the current action. From a rebound an attacking teammate tips in,
    /// from a block a defender catches the ball, and from a layup or a dunk the handler runs the
    /// matching follow-up. In any other state nothing happens.
    /// </summary>
    public void Event_KeyCode_D_D(int keycode)
    {
        if (mCurState == Cmd.CHARACTER_STATE.STATE_REBOUND)
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_PLAY_OFFENCE:
                    Event_TipIn();
                    break;
            }
        }
        else if (mCurState == Cmd.CHARACTER_STATE.STATE_BLOCK)
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_PLAY_DEFENCE:
                    Event_BlockCatch();
                    break;
            }
        }
        else if (mCurState == Cmd.CHARACTER_STATE.STATE_LAYUP)
        {
			switch (mFSMPlay)
			{
			case FSM_PLAY.FSM_PLAY_ATTACK:
                Event_LayUp_D_D_Layup();
				break;
			}
        }
        else if (mCurState == Cmd.CHARACTER_STATE.STATE_DUNK)
        {
			switch (mFSMPlay)
			{
			case FSM_PLAY.FSM_PLAY_ATTACK:
                Event_LayUp_D_D_Dunk();
				break;
			}
        }
    }

    /// <summary>
    /// In hand: the handler drives in on the dribble and defenders disturb. On a loose ball or a
    /// shot, the attacking teammates and the defenders both tip it out. In any other ball state
    /// only defenders act, by disturbing.
    /// </summary>
    public void Event_KeyDown_A_Check()
    {
        BALL_STATE ball = BasketBall.Instance.eBallState;
        if (ball == BALL_STATE.STATE_USEBALL)
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_PLAY_ATTACK:
                    Event_DirveInDirbble();
                    break;
                case FSM_PLAY.FSM_PLAY_DEFENCE:
                    Event_Disturb();
                    break;
            }
        }
        else if (ball == BALL_STATE.STATE_LOSEBALL || ball == BALL_STATE.STATE_USEBALL_SHOOT)
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_PLAY_OFFENCE:
                    Event_TipOut();
                    break;
                case FSM_PLAY.FSM_PLAY_DEFENCE:
                    Event_TipOut();
                    break;
            }
        }
        else
        {
            switch (mFSMPlay)
            {
                case FSM_PLAY.FSM_PLAY_DEFENCE:
                    Event_Disturb();
                    break;
            }
        }
    }

    public void Event_KeyDown_S_Check()
    {
    }
    #endregion

    #endregion
}
