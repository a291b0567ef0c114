/*
 * Tracks the single match basketball: its scene object and components, who owns it, and whether it
 * is held, shot, passed or loose. Callers queue state events with PushBallEvent, and updateState
 * applies them each fixed step, then advances the timers and motion for the current state.
 * setBallState is the direct path: it changes the owner, binds the ball to the owner or releases
 * it, and launches a pending shoot or pass path. State and owner changes go out through two static
 * events, which this instance also subscribes to, so it can drive rebound prediction, trail and
 * sound cues, and the ball markers over characters' heads. The ball object and its control
 * component come from LoadAllRes, so it must run before the state methods.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class BasketBall : SingletonO<BasketBall>
{
    /// <summary>
    /// Scene object of the ball; set by LoadAllRes or ShowSkillAddBall, and nulled again by
    /// UnLoadAllRes.
    /// </summary>
    private GameObject mBasketBall;
    /// <summary>
    /// Physics side of the ball, holding position, speed, gravity, radius and the ground-touch
    /// callback; flight and free-fall updates are passed on to it.
    /// </summary>
    private BasketBallControl mBasketBallCtrl;
    private BasketBallRender mBasketBallRender;

    //一次性的射门参数
    private PathShootParam m_ShootParam;

    //一次性的传球参数
    private PathPassParam m_PassParam;
    public PathPass pathPass;
    public PathShoot pathShoot;
    public PathCatchCircle pathCatch;

    /// <summary>
    /// Looping sparkle effect on the ball. It is non-null only while live, so StopAnimation can be
    /// called any number of times.
    /// </summary>
    private GameObject effectSparkle;
    /// <summary>
    /// Ground shadow effect, created only when the global shadow flag is off; updateState keeps it
    /// under the ball.
    /// </summary>
    private GameObject ballShadow;


    /// <summary>
    /// Current and previous state. Every state change here copies the current value into the
    /// previous one before overwriting it.
    /// </summary>
    private BALL_STATE m_eCurState;
    private BALL_STATE m_ePreState;
    /// <summary>
    /// Flight time, advanced only in the shoot, pass and loose states; reset by InitBall and Clear,
    /// not by state changes.
    /// </summary>
    private float m_fTimeElapsed;

    //落球的时间
    private float m_fLoseBallElapsedTime;
    /// <summary>
    /// Time held, advanced in the held state and zeroed by the lose, pass and shoot events.
    /// </summary>
    private float m_fUseBallElapsedTime;

    //速度
    public float mBallSpeed_Y;

    //绑定球标志
    public bool m_bIsBindBallAhead;

    //是否被盖帽
    public bool m_bBlockedBall;

    /// <summary>
    /// Milliseconds since Utility.Common.Utc1970 at the moment a shot turned into a loose ball;
    /// zeroed whenever a shot, a pass or a bind starts.
    /// </summary>
    public ulong mBallReboundTime;

    //状态队列
    private Queue<BALL_STATE> m_BallStateQueue = new Queue<BALL_STATE>();

    //球权
    private ulong m_BelongID;
    /// <summary>
    /// Owner before the latest setBallState, with zero meaning nobody. It is compared with
    /// m_BelongID to decide whether the owner event fires.
    /// </summary>
    private ulong m_PerBelongID;

    //球是否被抄走
    private bool m_bTipOuted;

    //球触地过
    private bool m_bDropAlready;

    //状态切换事件
    public static event BallStateChangeEventHandler OnBallPostStateChange;
    /// <summary>
    /// The events are static, so the handlers are always removed before being added, which keeps
    /// one subscription each.
    /// </summary>
    public static event BallBelongIDChangeEventHandler OnBallPostBelongIDChange;


    public GameObject GetBallObj
    {
        get { return mBasketBall; }
    }
    public Transform BasketBallTransform
    {
        get { return mBasketBall.transform; }
    }

    public float BallRadius
    {
        get
        {
            // Falls back to 0.15 while the control component is absent, that is, before loading or
            // after unloading.
            if (mBasketBallCtrl != null)
            {
                return mBasketBallCtrl.mBallRadius;
            }
            return 0.15f;
        }
    }

    /// <summary>
    /// Tears down in order: the components first, with DestroyImmediate so they are gone at once,
    /// then the ball object through the resource manager, then the shadow, then unused assets, and
    /// last the self subscriptions. Each step is null-guarded, so a second call only repeats the
    /// asset unload and the unsubscribe.
    /// </summary>
    public void UnLoadAllRes()
    {
        if (mBasketBallCtrl != null)
        {
            UnityEngine.Object.DestroyImmediate(mBasketBallCtrl);
            mBasketBallCtrl = null;
        }

        if (mBasketBallRender != null)
        {
            UnityEngine.Object.DestroyImmediate(mBasketBallRender);
            mBasketBallRender = null;
        }

        if (mBasketBall != null)
        {
            ResourceManager.Instance.UnLoad(mBasketBall, false);
            mBasketBall = null;
        }

        if (ballShadow != null)
        {
            EffectSys.Instance.DestroyEffect(ballShadow);
            ballShadow = null;
        }

        Resources.UnloadUnusedAssets();

        OnBallPostStateChange -= onBallStateChange;
        OnBallPostBelongIDChange -= onBallBelongIDChange;

    }
    public void LoadAllRes()
    {
        // Unloading first means repeat calls replace the ball rather than add a second one.
        UnLoadAllRes();

        //初始化球实例、球控制器
        mBasketBall = ResourceManager.Instance.RGet("MatchRes/Basketball_01", string.Empty, null);

        // Parks the new object at (1000, 1000, 0), away from the court, while its components are
        // fetched or added.
        mBasketBall.transform.position = new Vector3(1000, 1000, 0);
        mBasketBallRender = mBasketBall.GetComponent<BasketBallRender>();
        if (mBasketBallRender == null)
        {
            mBasketBallRender = mBasketBall.AddComponent<BasketBallRender>();
        }
        mBasketBallRender.InitMaterial();
        mBasketBallRender.ChangeAmbientColor();
        //变透明 策划需求
        if (mBasketBall.GetComponent<BallVisible>() == null)
        {
            mBasketBall.AddComponent<BallVisible>();
        }
        Fs.Config.FSLayerConfig.SetObjectLayer(mBasketBall, Fs.Config.FSLayerConfig.DynamicLayer);

        mBasketBallCtrl = mBasketBall.GetComponent<BasketBallControl>();

        if (mBasketBallCtrl == null)
        {
            mBasketBallCtrl = mBasketBall.AddComponent<BasketBallControl>();
        }

        if (mBasketBallCtrl != null)
        {
            // The control starts at (0, 0, -5) and is reset; ground touches are routed to
            // onTouchGround.
            mBasketBallCtrl.m_vecPos = new Vector3(0, 0, -5);
            mBasketBallCtrl.Reset();
            mBasketBallCtrl.mFuncTouchGround = new OnTouchGround(this.onTouchGround);
        }

        pathPass = mBasketBall.GetComponent<PathPass>();
        if (pathPass == null)
        {
            pathPass = mBasketBall.AddComponent<PathPass>();
        }

        pathShoot = mBasketBall.GetComponent<PathShoot>();
        if (pathShoot == null)
        {
            pathShoot = mBasketBall.AddComponent<PathShoot>();
        }

        // The shadow is made only if none exists and the global shadow flag is off.
        if (ballShadow == null && !GameSysManager.ismBShadowOn)
        {
            ballShadow = EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/BottomShadow_Ball", null, Vector3.zero, Quaternion.identity);
        }

        StopAnimation();

        // Removing a handler that is not subscribed does nothing in C#, so remove-then-add leaves
        // exactly one subscription even on repeat loads.
        OnBallPostStateChange -= onBallStateChange;
        OnBallPostBelongIDChange -= onBallBelongIDChange;

        OnBallPostStateChange += onBallStateChange;
        OnBallPostBelongIDChange += onBallBelongIDChange;
    }
    public Vector3 GetPos()
    {
        return mBasketBall.transform.position;
    }
    public bool HasBall(ulong id)
    {
        // Zero is the no-owner id, so it never counts as holding the ball, even while the ball is
        // free.
        if (id == 0)
        {
            return false;
        }

        return id == m_BelongID;
    }

    public ulong mBelongID
    {
        get { return this.m_BelongID; }
    }

    public ulong mPerBelongID
    {
        get { return this.m_PerBelongID; }
    }

    public bool isFree
    {
        get
        {
            return m_BelongID == 0;
        }
    }

    public void PushBallEvent(BALL_STATE eState)
    {
        // Queued states only take effect at the next updateState, in the order they arrive.
        m_BallStateQueue.Enqueue(eState);
    }

    public void Clear()
    {
        // Full reset: releases resources, empties the queue, and zeros owners, states, timers,
        // parameters and flags.
        UnLoadAllRes();
        StopAnimation();

        //队列
        m_BallStateQueue.Clear();

        //名称
        m_BelongID = 0;
        m_PerBelongID = 0;

        //状态
        m_eCurState = BALL_STATE.STATE_NULL;
        m_ePreState = BALL_STATE.STATE_NULL;

        //时间
        m_fTimeElapsed = 0;
        m_fLoseBallElapsedTime = 0;
        m_fUseBallElapsedTime = 0;

        //参数
        clearShootParam();
        clearPassParam();
        m_bIsBindBallAhead = false;
        m_bBlockedBall = false;

        //事件
        OnBallPostBelongIDChange -= onBallBelongIDChange;
        OnBallPostStateChange -= onBallStateChange;

        //反弹时间
        mBallReboundTime = 0;

        // Runs last, after the handlers are unhooked, so the instance dropped from the singleton
        // slot is left inert.
        _instance = null;
    }

    /// <summary>
    /// Drains the queue first, so several events pushed in one step are applied in order, and only
    /// the last decides the state used below. Time then advances for the current state. With the
    /// default step of 0, no timer moves and no motion update has any time to apply.
    /// </summary>
    public void updateState(float fixeddeltatime = 0.00f)
    {
        //处理状态
        while (m_BallStateQueue.Count != 0)
        {
            BALL_STATE eState = m_BallStateQueue.Peek();
            switch (eState)
            {
                case BALL_STATE.STATE_USEBALL:
                    Event_UseBall();
                    break;
                case BALL_STATE.STATE_LOSEBALL:
                    Event_LoseBall();
                    break;
                case BALL_STATE.STATE_USEBALL_PASS:
                    Event_Pass();
                    break;
                case BALL_STATE.STATE_USEBALL_SHOOT:
                    Event_Shoot();
                    break;
                default:
                    break;
            }

            // Each event is dequeued only after it is handled; states with no case are simply
            // dropped.
            m_BallStateQueue.Dequeue();
        }

        //更新状态
        if (m_eCurState == BALL_STATE.STATE_USEBALL)
        {//有球
            m_fUseBallElapsedTime += fixeddeltatime;
        }
        else if (m_eCurState == BALL_STATE.STATE_USEBALL_SHOOT || m_eCurState == BALL_STATE.STATE_USEBALL_PASS)
        {//抛射
            m_fTimeElapsed += fixeddeltatime;
            if (mBasketBallCtrl != null)
            {
                mBasketBallCtrl.updateNormal(fixeddeltatime);
            }
        }
        else if (m_eCurState == BALL_STATE.STATE_LOSEBALL && !m_bIsBindBallAhead)
        {//任意下落
            m_fTimeElapsed += fixeddeltatime;
            m_fLoseBallElapsedTime += fixeddeltatime;

            if (mBasketBallCtrl != null)
            {
                mBasketBallCtrl.updateFreeState(fixeddeltatime);
            }
        }

        if(ballShadow != null)
        {
            Vector3 pos = GetPos();
            // The shadow follows the ball's x and z but stays at y 0.005, so it lies on the floor
            // instead of at the ball's height.
            pos.y = 0.005f;
            ballShadow.transform.position = pos;
        }
    }


    /// <summary>
    /// Each Event_ handler keeps the old state as the previous one and resets the timer of the
    /// phase being left. Taking the ball zeros loose time, while losing, passing or shooting zeros
    /// held time. None of them raise the state-change event.
    /// </summary>
    private void Event_UseBall()
    {
        m_fLoseBallElapsedTime = 0;
        m_ePreState = m_eCurState;

        m_eCurState = BALL_STATE.STATE_USEBALL;
    }
    private void Event_LoseBall()
    {
        m_fUseBallElapsedTime = 0;
        m_ePreState = m_eCurState;

        m_eCurState = BALL_STATE.STATE_LOSEBALL;
    }

    private void Event_Pass()
    {
        m_fUseBallElapsedTime = 0;
        m_ePreState = m_eCurState;

        m_eCurState = BALL_STATE.STATE_USEBALL_PASS;
    }

    private void Event_Shoot()
    {
        m_fUseBallElapsedTime = 0;
        m_ePreState = m_eCurState;

        m_eCurState = BALL_STATE.STATE_USEBALL_SHOOT;
    }

    public void InitBall()
    {
        // Resets the flight and loose timers only; the held timer and the state stay as they are.
        m_fTimeElapsed = 0;
        m_fLoseBallElapsedTime = 0;
    }

    public float getBallElapsedTime()
    {
        return m_fTimeElapsed;
    }
    public BALL_STATE eBallState
    {
        get { return m_eCurState; }
    }

    //for ai
    public bool bTipOuted
    {
        get { return m_bTipOuted; }
        set
        {
            // Cleared by onBallBelongIDChange when the ball gets an owner, unless a tip-out is
            // flagged successful.
            m_bTipOuted = value;
        }
    }

    public bool bDropAlready
    {
        // Reset to false on any state change except becoming loose. While it is true,
        // tryTraceLoseBall ignores new trajectories until the control has counted 3 ground
        // touches.
        get { return m_bDropAlready; }
        set { m_bDropAlready = value; }
    }

    /// <summary>
    /// Applies an authoritative update. It records the previous state and owner, then either binds
    /// the ball to the new owner or, for owner 0, releases it and launches the pending path when
    /// flying, or starts free fall from the given position and velocity. Events fire afterwards,
    /// and only for real changes. For example, owner 7 passing (charID 0, isfly true, pass
    /// parameter set) goes from held to pass and from 7 to 0, so both events fire.
    /// </summary>
    public void setBallState(ulong charID, bool isfly, Vector3 vecIntPos, Vector3 vecIntVel)
    {
        // Without the control component, nothing changes, not even the owner ids.
        if(mBasketBallCtrl == null)
        {
            return;
        }
        m_ePreState = m_eCurState;
        m_PerBelongID = m_BelongID;
        m_BelongID = charID;

        if (m_BelongID != 0)
        {

            // A real owner ends any ahead-of-time bind, so updateState's free-fall handling
            // returns to normal.
            if (m_bIsBindBallAhead)
            {
                m_bIsBindBallAhead = false;
            }

            uniteBall(m_BelongID);
            tryBindBall();
        }
        else
        {
            // The ball is detached only if someone actually held it; a loose-to-loose update skips
            // the reset.
            if (m_PerBelongID != 0)
            {
                separateBall();
            }

            if (isfly)
            {
                // A shoot parameter takes precedence over a pass parameter. Each is nulled after
                // launch so it fires once, and if neither is set the state stays as it was.
                if (m_ShootParam != null)
                {
                    tryShootBall();
                    m_ShootParam = null;
                    m_eCurState = BALL_STATE.STATE_USEBALL_SHOOT;
                }
                else if (m_PassParam != null)
                {
                    tryPassBall();
                    m_PassParam = null;
                    m_eCurState = BALL_STATE.STATE_USEBALL_PASS;
                }

                StopAnimation();

            }
            else
            {
                // For a ground ball, the trajectory is seeded from the given position and
                // velocity, subject to the bounce guard in tryTraceLoseBall.
                tryTraceLoseBall(vecIntPos, vecIntVel);
            }
        }

        if (m_ePreState != m_eCurState)
        {
            if (OnBallPostStateChange != null)
            {
                OnBallPostStateChange(m_eCurState, m_ePreState);
            }
        }

        // The owner event carries only the new owner; handlers read the old one from mPerBelongID.
        if (m_PerBelongID != m_BelongID)
        {
            if (OnBallPostBelongIDChange != null)
            {
                OnBallPostBelongIDChange(m_BelongID);
            }
        }
    }

    //绑定球
    public void tryBindBall()
    {

        //不是正在防投状态  或者上一个有球的人不是正在做防投状态
        if (!SingletonO<CharManager>.Instance.mIsSomeOneTipinSuccess)
        {
            // The shot parameter survives a bind only while a tip-in is flagged successful;
            // otherwise it is dropped along with the copy held by pathShoot.
            clearShootParam();
        }

        // The pass parameter, the block flag and the sparkle are always reset when the ball is
        // bound.
        clearPassParam();
        m_bBlockedBall = false;
        StopAnimation();


        // A zero position with time -1 is the same hide form used in onBallStateChange and
        // ClearShowWhenReplay; the beginner rebound icon gets 0 as well.
        CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.Event_LogicShow_ReboundArea,
                                                              Vector3.zero,
                                                              -1f));
        if (NewBieFriendly.GetIfNeedShowReboundArea())
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.Event_LogicShow_ReboundIcon,
                                                                  0));
        }

        // Sets the held state directly; setBallState compares it with the recorded previous state
        // to decide whether to raise the event.
        m_eCurState = BALL_STATE.STATE_USEBALL;
    }

    //自由状态追踪
    public void tryTraceLoseBall(Vector3 vecIntPos, Vector3 vecIntVel)
    {
        // If the ball has already dropped and touched ground fewer than 3 times, the new
        // trajectory is ignored and the current free fall keeps running.
        if (mBasketBallCtrl == null || (bDropAlready && mBasketBallCtrl.touchGroundIndex < 3))
        {
            return;
        }

        // Stale fly parameters are cleared before the control takes the new position and velocity.
        resetFlyBall();
        mBasketBallCtrl.m_vecPos = vecIntPos;
        mBasketBallCtrl.m_vecSpeed = vecIntVel;
        // Keeps the vertical speed of the seeded throw on the instance for other readers.
        mBallSpeed_Y = mBasketBallCtrl.m_vecSpeed.y;
        m_eCurState = BALL_STATE.STATE_LOSEBALL;
    }

    public void onBallStateChange(BALL_STATE newState, BALL_STATE oldState)
    {
        // Only the shot-to-loose change stamps the rebound time, so a loose ball from a pass or a
        // steal keeps whatever value it had.
        if (newState == BALL_STATE.STATE_LOSEBALL && oldState == BALL_STATE.STATE_USEBALL_SHOOT)
        {
            mBallReboundTime = (ulong)(DateTime.UtcNow - Utility.Common.Utc1970).TotalMilliseconds;
        }


        if (newState == BALL_STATE.STATE_USEBALL)
        {
            StopAnimation();
            EffectSys.Instance.ResetBallSpark();

            // Catching a pass turns the ball trail off.
            if (oldState == BALL_STATE.STATE_USEBALL_PASS)
            {
                CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.LogicShow_BasketballTrail,
                                                                  BasketballTrailType.None));
            }
        }

        if (newState == BALL_STATE.STATE_LOSEBALL)
        {
            SoundSys.Instance.PlayRegretSound();
            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.LogicShow_BasketballTrail,
                                                              BasketballTrailType.None));



            if (mBasketBallCtrl == null)
            {
                return;
            }
            // Entering the loose state restarts the control's loose timer and predicts the
            // landing.
            mBasketBallCtrl.LoseBallElapseTime = 0f;
            Vector3 vecLoseBallSpeed = mBasketBallCtrl.m_vecSpeed;
            if (MatchSys.CurMovieType == Cmd.MovieType.MOVIE_TYPE_NONE)
            {
                // The time to the top of the arc is v_y / (-g), with mGravitation negative as
                // these formulas assume. For example, v_y = 4.9 and g = -9.8 give 0.5 s.
                float fLosBallTime = vecLoseBallSpeed.y / (-mBasketBallCtrl.mGravitation);


                if (fLosBallTime > 0)
                {
                    // The replay gets the time to the top of the arc, or 0 when the ball is
                    // already falling; it is sent only when no movie is playing.
                    CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.Event_LogicShow_Replay,
                                                                  (int)ReplayType.SMashDunkThreePointer,
                                                                  fLosBallTime));
                }
                else
                {
                    CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.Event_LogicShow_Replay,
                                                                   (int)ReplayType.SMashDunkThreePointer,
                                                                   0.0f));
                }
            }

            // The landing time is the time to the top plus the fall to radius height: t = v_y/(-g)
            // + sqrt(v_y²/g² - 2(y - r)/g). With v_y = 4.9, g = -9.8 and y - r = 1: 0.5 +
            // sqrt(0.25 + 0.204) ≈ 1.17 s.
            float fMaxTimeInSecond = vecLoseBallSpeed.y / (-mBasketBallCtrl.mGravitation) + Mathf.Sqrt(
                 vecLoseBallSpeed.y * vecLoseBallSpeed.y / (mBasketBallCtrl.mGravitation * mBasketBallCtrl.mGravitation)
                 - 2 * (mBasketBallCtrl.m_vecPos.y - mBasketBallCtrl.mBallRadius) / (mBasketBallCtrl.mGravitation));

            // Horizontal speed is treated as constant, so the landing x and z are the start plus
            // speed times the landing time; the marker height is fixed at 0.02.
            float x = mBasketBallCtrl.m_vecPos.x + vecLoseBallSpeed.x * fMaxTimeInSecond;
            float z = mBasketBallCtrl.m_vecPos.z + vecLoseBallSpeed.z * fMaxTimeInSecond;
            Vector3 NextFreePos = new Vector3(x, 0.02f, z);

            // Both values go by ref, so the control may adjust the predicted spot and speed.
            mBasketBallCtrl.SetXZRebound(ref NextFreePos, ref vecLoseBallSpeed);

            // x and z are NaN when the square-root argument was negative. In that case the method
            // stops before any rebound-area event.
            if (float.IsNaN(x) || float.IsNaN(z))
            {
                return;
            }

            // 对方被盖帽 不发送
            if (SingletonO<CharManager>.Instance.getCharacter(m_PerBelongID) != null && SingletonO<CharManager>.Instance.getCharacter(m_PerBelongID).mCurState == Cmd.CHARACTER_STATE.STATE_BLOCKOUT)
            {
                return;
            }

            // An observer during a movie gets the rebound area hidden, not the predicted
            // landing spot.
            if (MatchSys.CurMovieType != Cmd.MovieType.MOVIE_TYPE_NONE && SingletonO<CharManager>.Instance.isInOB)
            {
                CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.Event_LogicShow_ReboundArea,
                                                             Vector3.zero,
                                                             -1f));
                if (NewBieFriendly.GetIfNeedShowReboundArea())
                {
                    CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.Event_LogicShow_ReboundIcon,
                                                                          (int)0));
                }
            }
            else
            {
                // Shows the predicted landing spot with its landing time. The beginner icon gets 1
                // when a local character exists, otherwise 0.
                CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.Event_LogicShow_ReboundArea,
                                                                   NextFreePos,//预估落地点
                                                                   fMaxTimeInSecond));//球的比赛时间点
                if (NewBieFriendly.GetIfNeedShowReboundArea())
                {
                    Character myCharecter = SingletonO<CharManager>.Instance.GetMyCharacter();
                    if (myCharecter != null)
                    {
                        CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.Event_LogicShow_ReboundIcon,
                                                                              (int)1));
                    }
                    else
                    {
                        CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.Event_LogicShow_ReboundIcon,
                                                                              (int)0));
                    }
                }
                return;
            }
        }
        else
        {
            // Any new state other than loose clears the drop flag, so the next loose ball can be
            // traced again.
            bDropAlready = false;
        }
    }

    /// <summary>
    /// By the time this runs, setBallState has already moved the old owner into m_PerBelongID, so
    /// the previous owner is read from that field.
    /// </summary>
    public void onBallBelongIDChange(ulong belongID)
    {
        if (belongID != 0 && !SingletonO<CharManager>.Instance.mIsSomeOneTipoutSuccess)
        {
            bTipOuted = false;
        }

        ChangeHasBallTag(m_PerBelongID, belongID);

        //触发传球逻辑
        SingletonO<CharManager>.Instance.SetPassQECharacterTag();
    }

    /// <summary>
    /// Moves the over-head ball marker. The old owner loses its top and run effects, and the new
    /// owner gets the me, teammate or enemy effect according to the local player's team. An
    /// unchanged owner does nothing.
    /// </summary>
    public void ChangeHasBallTag(ulong preBelongID, ulong belongID)
    {
        if (preBelongID == belongID)
        {
            return;
        }

        if (preBelongID != 0)
        {
            Character pre = SingletonO<CharManager>.Instance.getCharacter(preBelongID);
            if (pre != null)
            {
                if (pre.mCharUI != null)
                {
                    pre.mCharUI.HideCharTopEffect();
                    pre.ControlShowRunEffect(false);
                }

            }
        }

        if (belongID != 0)
        {
            //播放OB
            if (SingletonO<CharManager>.Instance.isInOB)
            {
                // An observer gets no marker update during a movie; otherwise every character's
                // bottom stars are refreshed.
                if (MatchSys.CurMovieType != Cmd.MovieType.MOVIE_TYPE_NONE)
                {
                    return;
                }

                SingletonO<CharManager>.Instance.showCharsBottomStars();
            }
            else
            {
                Character pMyCharacter = SingletonO<CharManager>.Instance.GetMyCharacter();
                // Without a local character or its UI, no new marker is shown, although the old
                // owner's marker was already removed.
                if (pMyCharacter == null || pMyCharacter.mCharUI == null)
                {
                    return;
                }

                if (pMyCharacter.mID == belongID)
                {
                    pMyCharacter.showTopEffect(BallEffect.BallEffectMe);
                    pMyCharacter.ControlShowRunEffect(true);
                }
                else
                {
                    List<Character> charList = SingletonO<CharManager>.Instance.getListCharacters();
                    for (int j = 0; j < charList.Count; j++)
                    {
                        // Only the first character with a matching id gets the marker; the local
                        // character is skipped because it was handled above.
                        if (pMyCharacter.mID == charList[j].mID)
                        {
                            continue;
                        }

                        if (charList[j].mID == belongID)
                        {
                            if (pMyCharacter.mTeamID == charList[j].mTeamID)
                            {
                                charList[j].showTopEffect(BallEffect.BallEffectTeammate);
                            }
                            else
                            {
                                charList[j].showTopEffect(BallEffect.BallEffectEnemy);
                            }
                            charList[j].ControlShowRunEffect(true);
                            break;
                        }
                    }
                }
            }
        }
    }

    //状态变化通知
    public void separateBall()
    {
        // Resets the control and sends link parent 0, the detach form of the event that uniteBall
        // sends with the owner id.
        if (mBasketBallCtrl != null)
        {
            mBasketBallCtrl.Reset();
        }

        CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.Event_BallLinkParent,
                                                       0));
    }

    //绑定球
    public void uniteBall(ulong id)
    {
        // Binds only the current owner; with any other id nothing happens, including no event.
        if (m_BelongID != id)
        {
            return;
        }

        mBallReboundTime = 0;

        BallBind(m_BelongID);

        CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.Event_BallLinkParent,
                                                       m_BelongID));
    }

    //绑定球 立即使其绑定 用于发球
    public void uniteBallAtOnce(ulong id)
    {
        // Binds without changing the owner id or the state. The ahead flag then stops free-fall
        // updates in updateState until setBallState assigns an owner.
        BallBind(id);

        m_bIsBindBallAhead = true;
    }

    private void BallBind(ulong id)
    {
        // Parents the ball's transform under the character's ball link with zero local offset and
        // rotation; unknown ids are skipped silently.
        Character curOwner = SingletonO<CharManager>.Instance.getCharacter(id);
        if (curOwner != null)
        {
            if (mBasketBallCtrl != null)
            {
                mBasketBallCtrl.transform.parent = curOwner.mBallLink.transform;
                mBasketBallCtrl.transform.localPosition = Vector3.zero;
                mBasketBallCtrl.transform.localRotation = Quaternion.identity;
            }
        }

    }
    //设置传球参数
    public void setPassParam(PathPassParam passParam)
    {
        // Shoot and pass parameters exclude each other: setting one clears the other, including
        // the copy held by the path component.
        m_PassParam = passParam;
        clearShootParam();
    }
    public void clearPassParam()
    {
        m_PassParam = null;
        if (pathPass != null)
            pathPass.SetParam(null);
    }

    //设置投篮参数
    public void setShootParam(PathShootParam shootParam)
    {
        m_ShootParam = shootParam;
        clearPassParam();
    }
    public void clearShootParam()
    {
        m_ShootParam = null;
        if (pathShoot != null && pathShoot.GetParam() != null)
        {
            pathShoot.SetParam(null);
        }
    }
    public PathShootParam getShootParam()
    {
        // After a launch, m_ShootParam is null, so this falls back to the parameter pathShoot
        // still holds.
        if (m_ShootParam != null)
            return m_ShootParam;
        else
            return pathShoot.GetParam();
    }
    public bool haveShootParam()
    {
        return getShootParam() != null;
    }
    public void stopShootPath()
    {
        if (pathShoot != null)
            pathShoot.Stop();
    }
    public bool canHitHim
    {
        get
        {
            // True only during a shot or a loose ball that has not been blocked.
            if ((eBallState != BALL_STATE.STATE_USEBALL_SHOOT && eBallState != BALL_STATE.STATE_LOSEBALL) || m_bBlockedBall)
                return false;
            return true;
        }
    }

    public float firstCurveTime
    {
        get
        {
            PathShootParam shootParam = getShootParam();
            // With no shoot parameter anywhere, the first curve time is 0.
            if (shootParam == null)
                return 0;
            return shootParam.firstCurveTime;
        }
    }

    public void resetFlyBall()
    {
        //投篮状态 退出投篮投篮 “中断” 投篮
        if (!SingletonO<CharManager>.Instance.mIsSomeOneTipinSuccess)
        {
            // The same tip-in exception as tryBindBall keeps a shot path alive through a reset.
            clearShootParam();
        }

        clearPassParam();
    }

    public void tryShootBall()
    {
        // The start position is read from the ball's transform at launch time. Path updates come
        // back through uptBallPosByPassOrShoot.
        if (m_ShootParam == null || mBasketBallCtrl == null || pathShoot == null)
        {
            return;
        }

        mBallReboundTime = 0;

        m_ShootParam.mSourcePos = mBasketBallCtrl.transform.position;
        m_ShootParam.mFuncPositionChange = uptBallPosByPassOrShoot;
        pathShoot.SetParam(m_ShootParam);
        pathShoot.Begin();

    }

    public void tryPassBall()
    {
        // Relies on the caller having checked m_PassParam; setBallState only calls it with a
        // parameter set.
        mBallReboundTime = 0;

        m_PassParam.mFuncPositionChange = uptBallPosByPassOrShoot;
        pathPass.SetParam(m_PassParam);
        pathPass.Begin();
    }

    private void uptBallPosByPassOrShoot(Vector3 flyPos)
    {
        // Path callbacks are ignored once the state has left pass or shoot, so a path still
        // running cannot move a caught or loose ball.
        if (m_eCurState != BALL_STATE.STATE_USEBALL_PASS && m_eCurState != BALL_STATE.STATE_USEBALL_SHOOT)
        {
            return;
        }

        if (mBasketBallCtrl != null)
        {
            mBasketBallCtrl.transform.position = flyPos;
        }
    }

    public void ForceChangeBallCurState(BALL_STATE mBallState)
    {
        // Bypasses the previous state, the timers and both events.
        m_eCurState = mBallState;
    }

    public void RandShootLine(ref PathShootParam shootParam)
    {
        // Always passes -1 for both history values to the curve manager.
        int nPreShootLine = -1;
        int nPreShootResult = -1;

        ShootCurveManager.Instance.RandShootSolution(ref shootParam, nPreShootLine, nPreShootResult);
    }

    public void synRemoveID(ulong id)
    {
        // Clears the owner without going through setBallState, so no state or owner event fires
        // and m_PerBelongID keeps its old value.
        if (m_BelongID == id)
        {
            separateBall();
            m_BelongID = 0;

        }
    }

    public bool GetLoseBallPosByDeltaTime(float deltaTime, ref Vector3 refballPos)
    {
        if (mBasketBallCtrl == null)
        {
            return false;
        }
        // False without a control component; otherwise the control's answer and position are
        // passed through.
        return mBasketBallCtrl.GetLoseBallPos(deltaTime, ref refballPos);
    }

    public bool GetShootBallPosByDeltaTime(float deltaTime, ref Vector3 refBallPos, Vector3 ballStartPos)
    {
        // Overwrites the pending parameter's source position as a side effect. It returns false
        // once a launch has consumed the parameter.
        if (m_ShootParam != null)
        {
            m_ShootParam.mSourcePos = ballStartPos;
            return m_ShootParam.GetPos(deltaTime, ref refBallPos);
        }

        return false;
    }

    public void onTouchGround(int touchIndex)
    {
        // Touches with an index below 2 keep the sparkle; from index 2 on, it is stopped.
        if (touchIndex < 2)
        {
            return;
        }

        StopAnimation();
    }

    public void PlayAnimation()
    {
        // At most one sparkle exists; it is attached to the ball's transform, so it follows the
        // ball.
        if (effectSparkle == null)
        {
            effectSparkle = EffectSys.Instance.PlayEffectLoop(
                "Effect/MatchEffect/BallState_Spark",
                mBasketBall.transform);
        }
    }

    public void StopAnimation()
    {
        if (effectSparkle != null)
        {
            EffectSys.Instance.DestroyEffect(effectSparkle);
            effectSparkle = null;
        }

    }

    //回放清除一些球的动画
    public void ClearShowWhenReplay()
    {
        StopAnimation();

        // Hides the rebound area with the same zero-position, -1 form used on a bind.
        CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.Event_LogicShow_ReboundArea,
                                                              Vector3.zero,
                                                              -1f));

        if (NewBieFriendly.GetIfNeedShowReboundArea())
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEventId.Event_LogicShow_ReboundIcon,
                                                                  0));
        }

    }

    public void ShowSkillAddBall()
    {
        // Works only while no ball is loaded. It adopts the avatar's ball instead of loading one,
        // then sets up the same control, paths and subscriptions as LoadAllRes, without renderer,
        // visibility, layer or shadow setup.
        if (mBasketBall == null)
        {
            mBasketBall = ShowSkillSys.Instance.MUiAvatar.GetBall();
        }
        else
        {
            return;
        }

        mBasketBallCtrl = mBasketBall.GetComponent<BasketBallControl>();

        if (mBasketBallCtrl == null)
        {
            mBasketBallCtrl = mBasketBall.AddComponent<BasketBallControl>();
        }

        if (mBasketBallCtrl != null)
        {
            mBasketBallCtrl.m_vecPos = new Vector3(0, 0, -5);
            mBasketBallCtrl.Reset();
            mBasketBallCtrl.mFuncTouchGround = new OnTouchGround(this.onTouchGround);
        }

        pathPass = mBasketBall.GetComponent<PathPass>();
        if (pathPass == null)
        {
            pathPass = mBasketBall.AddComponent<PathPass>();
        }

        pathShoot = mBasketBall.GetComponent<PathShoot>();
        if (pathShoot == null)
        {
            pathShoot = mBasketBall.AddComponent<PathShoot>();
        }

        StopAnimation();

        Debug.Log("<color=yellow>新增..OnBallPostStateChange</color>");
        OnBallPostStateChange -= onBallStateChange;
        OnBallPostBelongIDChange -= onBallBelongIDChange;

        OnBallPostStateChange += onBallStateChange;
        OnBallPostBelongIDChange += onBallBelongIDChange;
    }

    public void ShowMVPStopAnimation()
    {
        // Only stops the sparkle; state and owner are unchanged.
        StopAnimation();
    }
}
