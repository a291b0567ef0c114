/*
 * Runs the client side of a basketball match: each frame it drains key events from InputSys and
 * hands them to the local player's character, then updates every loaded character, the ball, the
 * match tips and the network delay counter. The server's scene state is kept in matchSceneState,
 * which SwitchToSceneState sets and which gates input, camera cycling and movement queries; each
 * new state fires its own events, tips, celebration, MVP or evaluation shows, with timed
 * celebrations scheduled through LuaTimer and filtered by CurMovieType. SysEnter subscribes
 * OnMatchBegin to game-state changes. Entering Match or PreMatch loads the match UI and characters
 * and sends a loading command, while any other state, SysLeave and SysFinalize clear those
 * resources. UI actions go through Lua functions looked up lazily by name, and OnGUI draws a
 * full-screen cover whose alpha ChangeAlpha sets while the camera reports a fade.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Cmd;
using RalveRix;
using SLua;
public class MatchSys : CGameSystem
{
    /// <summary>
    /// Resource path of the match UI prefab, which LoadMatchRes creates under the UI root.
    /// </summary>
    private const string cUIPerfabPath = "UI/Match/Match";
    /// <summary>
    /// Only loaded while null, so repeated LoadMatchRes calls reuse one instance; ClearMatchRes
    /// unloads it and sets it back to null.
    /// </summary>
    private GameObject mMatchUI;
    #region state machine

    //唯一访问对象
    private static MatchSys _Instance = null;

    /// <summary>
    /// Looked up from CGameRoot on first access and cached; if the lookup returns null, the next
    /// access tries again.
    /// </summary>
    public static MatchSys Instance
    {
        get {
            if (_Instance == null)
            {
                _Instance = CGameRoot.GetGameSystem<MatchSys>();
            }
            return _Instance;
        }
    }

    /// <summary>
    /// Set to true in SysEnter; nothing in this class sets it back to false.
    /// </summary>
    public bool haveStartRecordMatch = false;

    //截图
    ScreenTexture m_ScreenTexture = null;
    #endregion 

    #region 

    //比赛场景状态
    public PBSceneState matchSceneState = PBSceneState.PBSCENE_STATE_NONE;

    /// <summary>
    /// 当前视频类型
    /// </summary>
    public static MovieType CurMovieType;

    /// <summary>
    /// 根据比赛模式播放进攻剩余24S剩余6s的语音
    /// 必须要播放一次，多次 重置标识（Evt49999 或服务器消息）
    /// </summary>
    public bool isHurryUpPlayed;
    #region LuaFunctions's

    SLua.LuaFunction _bridgingClass;
    SLua.LuaFunction setScorepanelShow;
    /// <summary>
    /// Fetched from the Lua service by name on first use and cached; MatchUseUIVisible calls it
    /// with the visibility flag. A null result is not cached, so the lookup repeats on every access
    /// until it succeeds.
    /// </summary>
    public SLua.LuaFunction _setScorepanelShow { 
        get 
        {
            if (setScorepanelShow == null)
            {
                setScorepanelShow = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.SetGameObjActive");
            }
            return setScorepanelShow;
        } 
    }
    SLua.LuaFunction _openThumbUP;
    /// <summary>
    /// Same lazy lookup as _setScorepanelShow; EnterStateEvaluation calls it with no arguments
    /// before reading the thumb-up character ids.
    /// </summary>
    public SLua.LuaFunction openThumbUP
    {
        get {
            if (_openThumbUP == null)
            {
                _openThumbUP = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.OpenThumbUP");
            }
            return _openThumbUP;
        }
    }

    SLua.LuaFunction _ShowThumbUPCharacter;
    /// <summary>
    /// Same lazy lookup; EnterStateEvaluation reads its result as a LuaTable indexed 1 to 3.
    /// </summary>
    public SLua.LuaFunction ShowThumbUPCharacter
    {
        get {
            if (_ShowThumbUPCharacter == null)
            {
                _ShowThumbUPCharacter = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.ShowThumbUPCharacter");
            }
            return _ShowThumbUPCharacter;
        }
    }

    #endregion

    private GameObject Scene;

    /// <summary>
    /// False in each state listed here, including NONE, so before the first state switch no camera
    /// cycling is possible; any state value not in this list returns true. KeyEventDown uses it
    /// only to gate the KEY_REPLAY camera-view switch.
    /// </summary>
    public bool isCanGetKey
    {
        get
        {
            if(matchSceneState == PBSceneState.PBSCENE_STATE_NONE || matchSceneState == PBSceneState.PBSCENE_STATE_START_MOVIE
                ||matchSceneState == PBSceneState.PBSCENE_STATE_3SECOND ||matchSceneState == PBSceneState.PBSCENE_STATE_JUMPBALL
                ||matchSceneState == PBSceneState.PBSCENE_STATE_GAMEOVER ||matchSceneState == PBSceneState.PBSCENE_STATE_ADDITION
                ||matchSceneState == PBSceneState.PBSCENE_STATE_VIOLATION ||matchSceneState == PBSceneState.PBSCENE_STATE_MOVIE
                ||matchSceneState == PBSceneState.PBSCENE_STATE_MVP_DISPLAY ||matchSceneState == PBSceneState.PBSCENE_STATE_EVALUATION
                || matchSceneState == PBSceneState.PBSCENE_STATE_END
                )
            {
                return false;
            }else
            {
                return true;
            }
        }
    }

    /// <summary>
    /// 场景在开始动画时，特定几种状态是3秒等待过程，
    /// 这时可以出来国家队logo
    /// </summary>
    public bool isIn3secondWaiting
    {
        get 
        {
            return matchSceneState == PBSceneState.PBSCENE_STATE_3SECOND ||
                matchSceneState == PBSceneState.PBSCENE_STATE_JUMPBALL;
        }
    }
    /// <summary>
    /// True only in the MOVIE state, when ReplaySys allows movement, and when CurMovieType is not
    /// strictly between 200 and 400. For example, a type of 300 gives false, while 400 gives true
    /// because the upper bound is exclusive here.
    /// </summary>
    public bool isCanMoveAfterGoalIn
    {
        get { return matchSceneState == PBSceneState.PBSCENE_STATE_MOVIE
            && ReplaySys.Instance.isCanMoveInAfterGoalIn
            && !(CurMovieType > (MovieType)200 && CurMovieType < (MovieType)400);
        }
    }

    public bool isInViolation
    {
        get { return matchSceneState == PBSceneState.PBSCENE_STATE_VIOLATION; }
    }
    public bool isInEvaluuation
    {
        get { return matchSceneState == PBSceneState.PBSCENE_STATE_EVALUATION; }
    }

    private bool bSceneOn = true;
    private bool lastSceneOn = true;

    public bool matchuivisble = true;

    private bool bUIOn = true;

    private bool bLastUIOn = true;

    public static bool bAnimation = true;

    private bool bAnimationOn = true;

    private bool bShowRole = true;

    private bool bLastShowRole = true;

    //记录每帧事件
    private KeyEvent keyEvent = new KeyEvent();

    //存储比赛开始时， 3 个时间点的对象坐标
    private Vector3[,] m_vecHalfPos = new Vector3[2, 3];

    /// <summary>
    /// Both are set to zero in GameStart and nowhere else in this class.
    /// </summary>
    private int m_nHomeScore;
    private int m_nAwayScore;

    /// <summary>
    /// Handles of the looping three-point-line warning effects for the attacking side and the
    /// defending side; null means none is playing. ChangeBallOwner and DestroyThreeLine destroy
    /// them and set them back to null.
    /// </summary>
    private GameObject WariningEffAtt;
    private GameObject WariningEffDef;

    /// <summary>
    /// Starts at -1, so the first ChangeBallOwner call always counts as a change of attacking team.
    /// GameStart does not reset it.
    /// </summary>
    private int preAttTeam = -1;

    #endregion

    #region GUI
    //黑色Texture
    public string mCoverSpr = "ConstFolder/StaticPic/cover";

    /// <summary>
    /// Incremented at the end of each SysUpdate that gets past both early returns.
    /// </summary>
    public static int idxfps;//测试用
    #endregion

    #region 系统接口

    /// <summary>
    /// Routes animation logic events and playback events to their handlers; evtResetCamera is not
    /// part of this map.
    /// </summary>
    public override SEventData[] GetEventMap()
    {
        return new SEventData[]{              
                 new SEventData((int) EGameEventID.EVT_ANIM_LOGIC ,evtAnimationLogicEvent),
                 new SEventData((int) EGameEventID.EVT_PLAYBACK ,evtPlayBackEvt),
            };
    }

    /// <summary>
    /// Needs Camera.main to exist, because InitScreenTexture reads it. mGuiValue starts at 0, so
    /// the cover stays fully transparent until ChangeAlpha raises it.
    /// </summary>
    public override bool SysEnter()
    {
        haveStartRecordMatch = true;
        // Both SysLeave and SysFinalize remove this handler.
        CGameRoot.OnPostStateChange += OnMatchBegin;
        matchSceneState = PBSceneState.PBSCENE_STATE_NONE;
        InitScreenTexture();
        InitCoverTexture();
        mGuiValue = 0.0f;

        return true;
    }

    /// <summary>
    /// Initialises Basketery before the base step runs, and ends after this single pass.
    /// </summary>
    public override IEnumerator SysEnterCo()
    {
        SingletonO<Basketery>.Instance.Init();
        base.SysEnterCo();
        yield break;
    }

    /// <summary>
    /// The order matters: resources are loaded first, GameStart then walks the character list they
    /// filled, and only after that is the loading command sent. Any new state other than Match or
    /// PreMatch clears the match resources.
    /// </summary>
    public void OnMatchBegin(EStateType newState, EStateType oldState)
    {
        if (newState == EStateType.Match || newState == EStateType.PreMatch)
        {
            LoadMatchRes();
            GameStart();
            ApplicationHelper.isLoadOver = true;
            LoadingCmd cmd = new LoadingCmd();
            // PreMatch with bGetAdvanceState reports ROOM_WAITING. Every other case, for example
            // PreMatch without that flag, reports the current room type.
            if (newState == EStateType.PreMatch && CharMatchDatas.bGetAdvanceState)
            {
                cmd.type = RoomType.ROOM_WAITING;
            }
            else
            {
                cmd.type = CharMatchDatas.mCurrentRoomType;
            }
            Debug.Log("--------------LOADING_CMD is send---------------" + (int)cmd.type + "    " + newState);
            SingletonO<NetClient>.Instance.Client_SendCommand((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.LOADING_CMD, cmd);
            SingletonO<RoomData>.Instance.GetData();
        }
        else
        {
            ClearMatchRes();
        }
    }

    /// <summary>
    /// Reverses what SysEnter and OnMatchBegin set up: it hides the rebound area when the newbie
    /// guide shows it, clears ball effects, hides the joystick, shows the basket frame again,
    /// unsubscribes and frees the resources.
    /// </summary>
    public override void SysLeave()
    {
        if (NewBieFriendly.GetIfNeedShowReboundArea())
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)EGameEventID.EVT_HIDE_REBOUND_AREA, 0));
        }
        EffectSys.Instance.ClearBallEffect();
        GameSysManager.showAnchorJoystick(false);
        SingletonO<Basketery>.Instance.BasketryFrameVisible(true);
        CGameRoot.OnPostStateChange -= OnMatchBegin;
        ClearMatchRes();
        // Reads m_ScreenTexture, so it must come before DestroyScreenTexture, which sets that
        // field to null.
        StopCoroutine(m_ScreenTexture.DelayPlayScreenShoot());
        DestroyScreenTexture();
        SingletonO<MatchTips>.Instance.DestroyScoreTips();
        SingletonO<MatchTips>.Instance.DestroyBottomAnim();
        DestroyCoverTexture();

        mGuiValue = 0.0f;

        base.SysLeave();
    }

    /// <summary>
    /// The same teardown as SysLeave without the guide, joystick and basket-frame resets. Each
    /// destroy helper checks for null first, so running this after SysLeave does not destroy the
    /// screen texture twice.
    /// </summary>
    public override void SysFinalize()
    {
        CGameRoot.OnPostStateChange -= OnMatchBegin;
        ClearMatchRes();
        DestroyScreenTexture();
        SingletonO<MatchTips>.Instance.DestroyScoreTips();
        SingletonO<MatchTips>.Instance.DestroyBottomAnim();
        DestroyCoverTexture();
        base.SysFinalize();
    }

    /// <summary>
    /// 黑色过度Gui
    /// </summary>
    private void OnGUI()
    {
        if (MVPCameraDataSys.Instance != null && MVPCameraDataSys.Instance.DebugMode)
        {
            if (GUILayout.Button("测试MVP结束镜头"))//测试用
            {
                FSCamera.ComponentShowMVP.MVPChar = SingletonO<CharManager>.Instance.GetMyCharacter();
                InputSys.Instance.ClearBuffer();
                MatchUseUIVisible(false);
                StartMVPSingleMovie();
                CameraSys.Instance.ResetMVPCamera();
            }
        }

        if (CGameRoot.CurState == EStateType.Match)
        {
            if (CameraSys.Instance.GetFadIng())
            {
                FadeInAndOut();
            }
            else 
            {
                mShouldGCAtOnce = true;
            }
        }
    }

    /// <summary>
    /// Reuses a ScreenTexture already on the main camera, or adds one when there is none.
    /// </summary>
    private void InitScreenTexture()
    {
        m_ScreenTexture = Camera.main.GetComponent<ScreenTexture>();
        if (m_ScreenTexture == null)
        {
            m_ScreenTexture = Camera.main.gameObject.AddComponent<ScreenTexture>();
        }
    }

    private void DestroyScreenTexture()
    {
        if (m_ScreenTexture != null)
        {
            // Removes only the component; the camera's GameObject stays.
            UnityEngine.Object.Destroy(m_ScreenTexture);
            m_ScreenTexture = null;
        }
    }

    #region GUI处理
    /// <summary>
    /// GUI处理逻辑
    /// </summary>
    //黑色Texture
    
    private Texture2D mCoverTex;//纯黑色
    private bool mTexControl = false;
    /// <summary>
    /// Alpha of the cover texture as used in GUI.color: 0 is transparent and 1 is opaque.
    /// ChangeAlpha sets it, and SysEnter and SysLeave reset it to 0.
    /// </summary>
    private float mGuiValue = 0.0f;

    private bool mShouldGCAtOnce = true;

    /// <summary>
    /// Loads the cover from Resources once and logs an error if it is not found; FadeInAndOut tries
    /// the load again when it is still null.
    /// </summary>
    private void InitCoverTexture()
    {
        if (mCoverTex == null)
        {
            mCoverTex = Resources.Load(mCoverSpr) as Texture2D;
        }
        if (mCoverTex == null)
        {
            Debug.LogError("mCoverTex is null");
        }
    }

    /// <summary>
    /// Only drops the reference; nothing is destroyed here.
    /// </summary>
    private void DestroyCoverTexture()
    {
        if (mCoverTex != null)
        {
            mCoverTex = null;
        }
    }

    #endregion


    #region 系统接口


    /// <summary>
    /// 更新，对应游戏帧
    /// </summary>
    public override void SysUpdate()
    {
        // Fixed order each frame: input, then characters, then the defence rule, ball, tips and
        // the delay counter, so the ball always sees the character states of the same frame.
        base.SysUpdate();

        // During the opening movie nothing below runs: no keys are read, and no character, ball,
        // tip or delay counter is updated.
        if (matchSceneState == PBSceneState.PBSCENE_STATE_START_MOVIE)
            return;

        //更新键盘或鼠标等输入状态
        ProfilerSample.BeginSample("inputSys.ReadKey");
        if(InputSys.Instance == null)
        {
            return;
        }
        // Drains every pending event in this frame. Key-down events go to KeyEventDown, key-up
        // events go to KeyEventUp, and any other event type is read and dropped.
        while (InputSys.Instance.ReadKey(ref keyEvent))
        {
            if (keyEvent.m_eType == KeyEventType.EVENT_KEY_DOWN)
                KeyEventDown(keyEvent.m_nKeyCode);
            else if (keyEvent.m_eType == KeyEventType.EVENT_KEY_UP)
                KeyEventUp(keyEvent.m_nKeyCode);
        }
        ProfilerSample.EndSample();

        ProfilerSample.BeginSample("AllCharacters");

        //更新场景人员状态
        List<Character> allList = SingletonO<CharManager>.Instance.getListCharacters();
        for (int i = 0; i < allList.Count; i++)
        {
            Character c_Item = allList[i];
            // A character whose avatar or model is not loaded yet gets no state update in that
            // frame.
            if (c_Item.mAvatar == null || c_Item.mAvatar.avatarModel == null)
                continue;
            ProfilerSample.BeginSample(" character.updateState");
            c_Item.updateState(Time.deltaTime);
            ProfilerSample.EndSample();
        }

        ProfilerSample.EndSample();

        //更新防守范围
        if(CGameRoot.CurState == EStateType.Match
            && SingletonO<CharManager>.Instance.isInOB == false
            && ApplicationHelper.IsOpenDefenceArea
            && !ReplaySys.Instance.isMVPReplaying
            && !ApplicationHelper.GuideState)
        {
            SingletonO<CharManager>.Instance.UpdateDefencRule();
        }
        
        ProfilerSample.BeginSample("BallSys");
        //更新球逻辑
        SingletonO<BasketBall>.Instance.updateState(Time.deltaTime);
        ProfilerSample.EndSample();

        ProfilerSample.BeginSample("MatchTips.UpdateTips");
        SingletonO<MatchTips>.Instance.UpdateTips();
        ProfilerSample.EndSample();

        idxfps++;


        SingletonO<RalveRix.NetDelayCount>.Instance.Update();
    }

    #region 事件对象

    /// <summary>
    /// param1 is the animation key type and param2 the character id. The handler returns false on
    /// every path. When the id has no character, nothing is done. Several key types are accepted
    /// and ignored.
    /// </summary>
    public bool evtAnimationLogicEvent(IEvent evt)
    {
        ActionKeyType keytype = (ActionKeyType)(int)evt.GetParam1();
        UInt64 uCharID = (UInt64)evt.GetParam2();
        Character chr = SingletonO<CharManager>.Instance.getCharacter(uCharID);
        if (chr == null)
        {
            return false;	//Switch OB角色需要再接收故事上的事件
        }

        switch (keytype)
        {
            case ActionKeyType.MT_EVENTBEGIN:
                break;
            case ActionKeyType.MT_CATCHBALL:
                break;
            case ActionKeyType.MT_STEALBALL:
                break;
            case ActionKeyType.MT_LOSEBALL:
                break;

            case ActionKeyType.MT_BLOCKBALL:
                {
                    // The success event fires only when the blocking character's block result is
                    // set.
                    if (chr.mBlockResult)
                    {
                        CEventMgr.Instance.TriggerEvent(new CGameEvent((int)EMatchActionEvent.EVT_BLOCKSUCCESS_ANIM));
                    }
                }
                break;

            case ActionKeyType.MT_SHOOTBALLOUT:
                {
                    // This case acts on the local player's character and the ball, not on the
                    // character that sent the event.
                    Character myChar = SingletonO<CharManager>.Instance.GetMyCharacter();
                    if (myChar != null)
                    {
                        if (!myChar.mBlockResult)//自己投篮并且没有被盖
                        {
                            myChar.b_BlockBallEventExc = true;
                        }
                    }

                    
                    if(SingletonO<BasketBall>.Instance.haveShootParam() && !SingletonO<CharManager>.Instance.mIsSomeOneTipinSuccess)
                    {
                        // Releases the ball with state 0 and zero vectors, but only when shot
                        // parameters exist and no tip-in has succeeded.
                        SingletonO<BasketBall>.Instance.setBallState(0, true, Vector3.zero, Vector3.zero);
                    }

                }
                break;

            case ActionKeyType.MT_LAYUPBALLOUT:
                {
                    break;
                }
            case ActionKeyType.MT_PIVOTSHOOT:
                {
                    // Each end call is guarded by the current state, so an animation event that
                    // arrives after the character has left that state is ignored.
                    if (chr.mCurState == CHARACTER_STATE.STATE_PIVOT)
                    {
                        chr.StateFlow_PivotEnd();
                    }
                }
                break;
            case ActionKeyType.MT_FAKEAROUND_SHOOT:
                {
                    if (chr.mCurState == CHARACTER_STATE.STATE_FAKEAROUND)
                    {
                        chr.StateFlow_FakeAroundEnd_Shoot();
                    }
                }
                break;
            case ActionKeyType.MT_FAKEAROUNDFAKE_END:
                {
                    if (chr.mCurState == CHARACTER_STATE.STATE_FAKEAROUND)
                    {
                        chr.StateFlow_FakeAroundFakeEnd_AnimEnd();
                    }
                }
                break;
            case ActionKeyType.MT_BEGINROTATE:
                {
                    chr.excActionRotate();
                }
                break;
            case ActionKeyType.MT_ENDROTATE:
                {
                    chr.clearPivotParam();
                }
                break;
            case ActionKeyType.MT_FAKEEND:
                {
                    chr.StateFlow_ShootFakeEnd();
                }
                break;
            case ActionKeyType.MT_DFAKEEND:
                {
                    // Chooses the fake-end handler by current state: fake-around, then layup, and
                    // any other state is treated as a drive-in fake.
                    if (chr.mCurState == CHARACTER_STATE.STATE_FAKEAROUND)
                    {
                        chr.StateFlow_FakeAroundFakeEnd_Check();
                    }
                    else if (chr.mCurState == CHARACTER_STATE.STATE_LAYUP)
                    {
                        chr.StateFlow_LayupFakeEnd();
                    }
                    else
                    {
                        chr.StateFlow_DirveInFakeEnd();
                    }
                }
                break;
            case ActionKeyType.MT_REBOUNDBALL:
                {
                    // On a successful rebound, one of two events fires depending on whether the
                    // rebounder is on the local team; then the right-hand position is sent with
                    // EVT_REBOUNDBALL, and PRO_C rebounders also fire the extra event with value
                    // 1.
                    if (chr.mReboundSuccess)
                    {
                        if (chr.mTeamID == SingletonO<CharManager>.Instance.mMyTeamID)
                        {
                            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)EMatchActionEvent.EVT_REBOUNDBALL_BYME_ANIM));
                        }
                        else
                        {
                            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)EMatchActionEvent.EVT_REBOUNDBALL_BYENEMY_ANIM));
                        }
                        var pos = chr.mSkeletonCtrl.m_bHand_r;
                        CEventMgr.Instance.TriggerEvent(new CGameEvent((int)EGameEventID.EVT_REBOUNDBALL, pos));

                        if (chr.mProfession == UserProfession.PRO_C)
                        {
                            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)EGameEventID.EVT_REBOUNDBALL_BY_LUCKY_DUDE, 1));
                        }
                    }
                    break;
                }
            case ActionKeyType.MT_OTHERBEGIN:
                {
                    chr.beginTrail();
                }
                break;
            case ActionKeyType.MT_ENDTRAIL:
                chr.endTrail();
                break;
            case ActionKeyType.MT_BEGINSCALE:
                break;
            case ActionKeyType.MT_ENDSCALE:
                break;
            case ActionKeyType.MT_BEGINEFFECT:
                {
                    if (chr.mCurState == Cmd.CHARACTER_STATE.STATE_MOVE)
                    {
                    }
                    else if (chr.mCurState == Cmd.CHARACTER_STATE.STATE_BLOCKOUT)//目前只有盖中出现  以后若继续使用这个需要更改
                    {
                        chr.ControlShowBeBlockEffect(true);
                    }
                }
                break;
            case ActionKeyType.MT_ENDEFFECT:
                if (chr.mCurState == Cmd.CHARACTER_STATE.STATE_MOVE)
                {
                }
                else if (chr.mCurState == Cmd.CHARACTER_STATE.STATE_BLOCKOUT)
                {
                    chr.ControlShowBeBlockEffect(false);
                }
                break;
            case ActionKeyType.MT_GLOWEFFECT_BEGIN_1:
                DebugLog.Logwp("MT_GLOWEFFECT_BEGIN_1");
                // The four glow keys form a sequence on the same character: start big, hold,
                // shrink to small, and finally remove the glow.
                chr.beginToBigGlow();
                break;
            case ActionKeyType.MT_GLOWEFFECT_END_1:
                DebugLog.Logwp("MT_GLOWEFFECT_END_1");

                chr.lastGlow();
                break;
            case ActionKeyType.MT_GLOWEFFECT_BEGIN_2:
                DebugLog.Logwp("MT_GLOWEFFECT_BEGIN_2");

                chr.endToSmallGlow();
                break;
            case ActionKeyType.MT_GLOWEFFECT_END_2:
                DebugLog.Logwp("MT_GLOWEFFECT_END_2");

                chr.removeCharGlow();
                break;
            case ActionKeyType.MT_DIRVEINPASS:
                chr.Event_DriveInPass();
                break;

            case ActionKeyType.MT_BEGINCHANGE:
                break;
            case ActionKeyType.MT_ENDCHANGE:
                break;
            case ActionKeyType.MT_ENDCHANGE_NOTRANS:
                break;

            case ActionKeyType.MT_BEGINNOTRANS:
                break;
            case ActionKeyType.MT_ENDNOTRANS:
                break;

            default: break;
        }

        return false;
    }



    /// <summary>
    /// 能够响应此事件说明此时正在比赛，直接ClearBuffer就行了
    /// </summary>
    /// <param name="evt"></param>
    public bool evtPlayBackEvt(IEvent evt)
    {
        ProfilerSample.BeginSample("ResetPlayBackCamera");
        CameraSys.Instance.ResetPlayBackCamera();
        ProfilerSample.EndSample();
        ProfilerSample.BeginSample("MatchUseUIVisible");
        MatchUseUIVisible(false);
        ProfilerSample.EndSample();
        return false;
    }

    /// <summary>
    /// 重置相机，此方法一般用来解决玩家加载过慢，导致进比赛闪缩过长的问题，因此要截屏完成后再触发。此事件会带截屏一起来
    /// </summary>
    /// <param name="evt"></param>
    /// <returns></returns>
    public bool evtResetCamera(IEvent evt)
    {
        StartCoroutine(m_ScreenTexture.DelayPlayScreenShoot());
        return false;
    }

    #endregion

    #region 比赛
    /// <summary>
    /// 资源的加载
    /// </summary>
    public void LoadMatchRes()
    {
        // Created once under the UI root; later calls keep the existing instance.
        if (mMatchUI == null)
        {
            mMatchUI = ResourceManager.Instance.RGet(cUIPerfabPath, null, CGameRoot.UIRoot.transform);
        }
        SingletonO<CharManager>.Instance.LoadAllRes();
        SingletonO<BasketBall>.Instance.LoadAllRes();

        List<Character> allList = SingletonO<CharManager>.Instance.getListCharacters();

        for (int i = 0; i < allList.Count; i++)
        {
            Character c_Item = allList[i];
            c_Item.ResetEffectAndName();
        }
        // Value 1 is also where KEY_REPLAY cycling wraps to, so each match starts on the first
        // follow view.
        GameSysManager.cameraFollowViewType = 1;
    }

    /// <summary>
    /// 资源的清理
    /// </summary>
    public void ClearMatchRes()
    {
        SingletonO<BasketBall>.Instance.Clear();
        SingletonO<CharManager>.Instance.Clear();
        CGameRoot.DynamicRoot = null;
        SingletonO<MatchTips>.Instance.Clear();
        ResourceManager.Instance.UnLoad(mMatchUI);
        mMatchUI = null;
        SingletonO<RalveRix.NetDelayCount>.Instance.Clear();
        SingletonO<Basketery>.Instance.UnLoad();
        DestroyThreeLine();
    }

    /// <summary>
    /// 比赛开始时初始化一些位置数据,由状态机的 OnMatchBegin 方法统一处理
    /// </summary>
    private void GameStart()
    {
        m_nHomeScore = 0;
        m_nAwayScore = 0;

        m_vecHalfPos[0, 0] = new Vector3(0,0,0);
        m_vecHalfPos[0, 1] = new Vector3(0, 0, 0);
        m_vecHalfPos[0, 2] = new Vector3(0, 0, 0);

        m_vecHalfPos[1, 0] = new Vector3(0, 0, 0);
        m_vecHalfPos[1, 1] = new Vector3(0, 0, 0);
        m_vecHalfPos[1, 2] = new Vector3(0, 0, 0);

        ReadyToStart();
    }

    /// <summary>
    /// 运动员设置初始化
    /// </summary>
    private void ReadyToStart()
    {
        List<Character> allList = SingletonO<CharManager>.Instance.getListCharacters();

        for (int i = 0; i < allList.Count; i++)
        {
            Character c_Item = allList[i];
            // Every character gets the same flag (false) and the same [1,2] slot.
            c_Item.NoticePlayReady(false, m_vecHalfPos[1,2]);
        }
    }

    #endregion




    #region 系统辅助方法

    

    /// <summary>
    /// 切换场景状态,ref参数，切换阶段要用
    /// </summary>
    /// <param name="switchState"></param>
    public void SwitchToSceneState(SwitchSceneState switchState)
    {
        // CurMovieType is reset to NONE on every switch, so only MOVIE, ADDITION and START_MOVIE
        // leave it set; every other state keeps NONE.
        CEventMgr _myEvtMgr = CEventMgr.Instance;

        // This checks the state we are leaving, so it must run before matchSceneState is
        // overwritten. Otherwise a close-up replay would never be ended. Leaving a movie also
        // returns to the follow camera with every avatar, the match UI and the basket shown.
        if (matchSceneState == PBSceneState.PBSCENE_STATE_MOVIE)
        {
            ReplaySys.Instance.endCloseUpReplay();
            _myEvtMgr.TriggerEvent(new CGameEvent((int)EGameEventID.eGameEvent_ReseFollowCamera));
        }

        CurMovieType = MovieType.MOVIE_TYPE_NONE;
        // The new state is stored before the per-state handling below, so any code that reads
        // matchSceneState from there already sees it.
        matchSceneState = (PBSceneState)switchState.state;

        if (switchState.state == PBSceneState.PBSCENE_STATE_JUMPBALL)
        {
            // BGM, the hurry-up reset and the countdown apply only while the game state is Match.
            // Clearing isHurryUpPlayed lets the hurry-up voice play once more in the new
            // possession.
            if (CGameRoot.CurState == EStateType.Match)
            {
                ProfilerSample.BeginSample("PBSCENE_STATE_JUMPBALL");
                _myEvtMgr.TriggerEvent(new CGameEvent((int)EGameEventID.EVT_SHOULDPLAYBGM, false, 4));
                isHurryUpPlayed = false;
                SingletonO<MatchTips>.Instance.ShowCountDownTips(3f);
                ProfilerSample.EndSample();
            }
        }
        else if (switchState.state == PBSceneState.PBSCENE_STATE_VIOLATION)
        {
            ProfilerSample.BeginSample("PBSCENE_STATE_VIOLATION");
            SingletonO<MatchTips>.Instance.ShowMatchSpriteTips(MatchTips.TweenSprite.TimesUp, MatchTips.TweenSpriteBg.longRed, 1.0f, null);
            // The exact text shown here is the key that the ADDITION state later passes to
            // RemoveTextTips; if one copy changes, that removal stops matching.
            SingletonO<MatchTips>.Instance.ShowMatchSpriteTips("20秒进攻超时", MatchTips.showTime - 1, new Color(135 / 255f, 0, 255 / 255f, 255 / 255f), null);
            
            //播放进攻超时视频
            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)EGameEventID.EVT_ATTACK_OUTTIME));
  
            //这个状态一个超时处理，角色回到站立状态
             CharManager.Instance.resetCharsStatesToStand(
                CHARACTER_STATE.STATE_DIRVEIN, 
                CHARACTER_STATE.STATE_MOVE, 
                CHARACTER_STATE.STATE_CROSSOVER);
            ProfilerSample.EndSample();
        }
        else if (switchState.state == PBSceneState.PBSCENE_STATE_3SECOND)
        {
            ProfilerSample.BeginSample("场景状态切换，从movie ==> 3second");
            EffectSys.Instance.ClearBallEffect();
            // A full collection is forced on every switch into the 3SECOND state, whatever the
            // game state is; BGM and the countdown, however, only run in Match.
            System.GC.Collect();

            if (CGameRoot.CurState == EStateType.Match)
            {
                _myEvtMgr.TriggerEvent(new CGameEvent((int)EGameEventID.EVT_SHOULDPLAYBGM, false, 3));
                SingletonO<MatchTips>.Instance.ShowCountDownTips(3f);
            }
            ProfilerSample.EndSample();
        }
        else if (switchState.state == PBSceneState.PBSCENE_STATE_MOVIE)
        {
            ProfilerSample.BeginSample("PBSCENE_STATE_MOVIE");
            // Set before ShowMovieType, because its delayed celebration callbacks read
            // CurMovieType instead of taking it as a parameter.
            CurMovieType = (MovieType)switchState.movieType;
            ShowMovieType(CurMovieType);
            SingletonO<CharManager>.Instance.resetCharsStateToStand(CHARACTER_STATE.STATE_MOVE);
            ProfilerSample.EndSample();
        }
        else if (switchState.state == PBSceneState.PBSCENE_STATE_ADDITION)
        {
            ProfilerSample.BeginSample("PBSCENE_STATE_ADDITION");
            // Removes the time-up sprite and the text that the VIOLATION state showed, then shows
            // the extra-round tip for 5 seconds.
            SingletonO<MatchTips>.Instance.RemoveSpriteTips((int)MatchTips.TweenSprite.TimesUp);
            SingletonO<MatchTips>.Instance.RemoveTextTips("20秒进攻超时");
            SingletonO<MatchTips>.Instance.ShowMatchSpriteTips(MatchTips.TweenSprite.ExtraRound, MatchTips.TweenSpriteBg.longRed, 5.0f, null);
			_myEvtMgr.TriggerEvent(new CGameEvent((int)EGameEventID.EVT_SHOW_ADDTIONMOVIE_BG, true)); // 显示加时动画预处理
            CurMovieType = (MovieType)switchState.movieType;
            // The pre-match event fires only for the two addition movie types.
            if (CurMovieType == MovieType.MOVIE_TYPE_ADDTION2
                || CurMovieType == MovieType.MOVIE_TYPE_ADDTION1)
            {
                _myEvtMgr.TriggerEvent(new CGameEvent((int)EGameEventID.EVT_PRESUM_MATCH));
            }
            ProfilerSample.EndSample();
        }
        else if (switchState.state == PBSceneState.PBSCENE_STATE_START_MOVIE)
        {
            // While this state lasts, SysUpdate returns at once, so no input is read.
            ProfilerSample.BeginSample("PBSCENE_STATE_START_MOVIE");
            CurMovieType = (MovieType)switchState.movieType;

            _myEvtMgr.TriggerEvent(new CGameEvent((int)EGameEventID.EVT_PRESUM_MATCH)); 
            ProfilerSample.EndSample();
        }
        else if (switchState.state == PBSceneState.PBSCENE_STATE_GAMEOVER)
        {
            ProfilerSample.BeginSample("PBSCENE_STATE_GAMEOVER");
            CharManager.Instance.resetCharsStatesToStand(
            CHARACTER_STATE.STATE_DIRVEIN,
            CHARACTER_STATE.STATE_MOVE,
            CHARACTER_STATE.STATE_CROSSOVER);
            ProfilerSample.EndSample();
        }
        else if (switchState.state == PBSceneState.PBSCENE_STATE_MVP_DISPLAY)
        {
            ProfilerSample.BeginSample("PBSCENE_STATE_ADDITION");
            SingletonO<CharManager>.Instance.hideCharsBottomStars();
            // The same order as the MVP debug button in OnGUI: the input buffer is cleared and the
            // UI hidden before the MVP movie and its camera start.
            InputSys.Instance.ClearBuffer();
            MatchUseUIVisible(false);

            StartMVPSingleMovie();
            CameraSys.Instance.ResetMVPCamera();
            ProfilerSample.EndSample();
        }
        else if(switchState.state == PBSceneState.PBSCENE_STATE_EVALUATION)
        {
            // Evaluation runs only while GameStateManager reports Match.
            if (GameStateManager.CurStateType == EStateType.Match)
            {
                EnterStateEvaluation();
            }
        }
    }

    /// <summary>
    /// 根据视频类型，播放视频，或者进行某些设置
    /// </summary>
    /// <param name="movieType"></param>
    private void ShowMovieType(MovieType movieType)
    {
        // For NONE outside close-up debug mode, the camera fade end is scheduled after 4000 and
        // the method returns before the ball and star clearing at the end. The files' own comments
        // pair a value of 1000 with one second.
        if (movieType == MovieType.MOVIE_TYPE_NONE)
        {
            if (CloseUpCameraDataSys.Instance != null && CloseUpCameraDataSys.Instance.DebugMode)
            {
                movieType = CloseUpCameraDataSys.Instance.GetCurrentEditingMovieType();
            }
            else
            {
                int showValue = 4000;
                LuaTimer.add(showValue, StartCameraFadeAfterTwoSecond);
                return;
            }

        }

		// 如果开启的特写视频编辑模式，且编辑的视频次数大于0，使用编辑的视频类型
		if (CloseUpCameraDataSys.Instance != null && CloseUpCameraDataSys.Instance.DebugMode) {
			// The debug override also writes CurMovieType, so the delayed callbacks check the
			// edited type.
			CurMovieType = movieType = CloseUpCameraDataSys.Instance.GetCurrentEditingMovieType();
			Debug.Log ("...强制修改消息...movieType:" + movieType);
		}

        // This chain depends on the numeric order of MovieType. Each branch takes every value up
        // to the *_END value of its range. Reordering the enum routes movies to different handling. Types
        // above ADDTION_END fall through to the clearing at the end only.
        if (movieType <= MovieType.MOVIE_TYPE_ENDGAME_END)
        {
            //这幕视频，不会有任何特别的动画
        }
        else if (movieType <= MovieType.MOVIE_TYPE_SIGLE_HIGH_END)
        {
            //延迟1秒播放比赛
            int showValue = 1000;
            // The callback checks CurMovieType again when it fires; if another state switch
            // happened within that second, CurMovieType has been rewritten and the celebration
            // only runs if the new value is in range.
            LuaTimer.add(showValue, StartSingleCelebrateMovieAfterOneSecond);//1秒后开始庆祝播放
        }
        else if (movieType <= MovieType.MOVIE_TYPE_TEAM_HIGH_END)
        {
            //延迟1秒播放比赛
            int showValue = 1000;
            LuaTimer.add(showValue, StartTeamCelebrateMovieAfterOneSecond);//1秒后开始庆祝播放
        }
        else if (movieType <= MovieType.MOVIE_TYPE_CLOSEUP_END)
        {
            //音效播放逻辑放在了ReplySys里,早一点播放特写视频相关音效，有效解决特写延迟太久的问题
            ReplaySys.Instance.startCloseUpReplay(movieType);
        }
        else if (movieType <= MovieType.MOVIE_TYPE_ADDTION_END) 
        {
			//加时赛播放视频
			// 后台现在给加时两种定义，如果首次超时，给20，如果全场最后一个进攻到时，也给20
			// MOVIE_TYPE_ADDTION1，
			// MOVIE_TYPE_ADDTION2
            Debug.Log("@@@@加时赛");
            // An addition movie clears the input, hides the match UI and moves to the begin-show
            // camera.
            InputSys.Instance.ClearBuffer();
            MatchUseUIVisible(false);
            CameraSys.Instance.ResetBeginShowCamera();
        }

        // Every path except the early NONE return ends here, including types above ADDTION_END.
        SingletonO<BasketBall>.Instance.ClearShowWhenReplay();
        SingletonO<CharManager>.Instance.hideCharsBottomStars();
    }

    /// <summary>
    /// The range check is 200 &lt; type &lt;= 400; for example 201 and 400 pass, while 200 does
    /// not.
    /// </summary>
    private void StartTeamCelebrateMovieAfterOneSecond(int noUseInt)
    {
        if (200 < ((int)CurMovieType) && ((int)CurMovieType) <= 400)
        {
            InputSys.Instance.ClearBuffer();
            MatchUseUIVisible(false);
            StartTeamMovie(CurMovieType);
            CameraSys.Instance.ResetCelebrateCamera();
        }
    }


    /// <summary>
    /// Called by LuaTimer after the delay set in ShowMovieType; the timer's int argument is
    /// ignored.
    /// </summary>
    private void StartCameraFadeAfterTwoSecond(int noUseInt)
    {
        SingletonO<CameraFadeController>.Instance.TriggerCameraFadeEnd(0.5f, 0.5f, 0.5f);
    }

    /// <summary>
    /// Same range check as the team callback, but it starts the single-player celebration.
    /// </summary>
    private void StartSingleCelebrateMovieAfterOneSecond(int noUseInt)
    {        
        if (200 < ((int)CurMovieType) && ((int)CurMovieType) <= 400)
        {
            InputSys.Instance.ClearBuffer();
            MatchUseUIVisible(false);
            StartSingleMovie(CurMovieType);
            CameraSys.Instance.ResetCelebrateCamera();
        }

    }

    #endregion

    #region 按键处理方法

    /// <summary>
    /// 按键输入
    /// </summary>
    /// <param name="nKeyCode"></param>
    private void KeyEventDown(int nKeyCode)
    {
        // Without a local character or avatar, every key except KEY_REPLAY is dropped.
        Character c_My = CharManager.Instance.GetMyCharacter();
        if (c_My == null || c_My.mAvatar == null)
        {
            if((int)SettingsKeys.KEY_REPLAY != nKeyCode)
                return;
        }

        // All codes except KEY_REPLAY, listed or not, reach GenerateState through the shared
        // default label.
        switch (nKeyCode)
        {
            case (int)SettingsKeys.KEY_MOVE://VirtualJoystick是跟随角色动的
            case (int)SettingsKeys.KEY_SPEED:
            case (int)SettingsKeys.KEY_SHOOT:
            case (int)SettingsKeys.KEY_CROSSOVER:
            case (int)SettingsKeys.KEY_PASS:
            case (int)SettingsKeys.KEY_GUARD:
            case (int)SettingsKeys.KEY_TAKEOVER:
            case (int)SettingsKeys.KEY_STEAL:
            case (int)SettingsKeys.KEY_BLOCK:

            case (int)SettingsKeys.KEY_AUTO:
            case (int)SettingsKeys.KEY_CONTOLL:
            case (int)SettingsKeys.KEY_EXPLOIT:
            case (int)SettingsKeys.KEY_PIVOT:
            case (int)SettingsKeys.KEY_FAKE:
            case (int)SettingsKeys.KEY_CROSSOVER_FAKEAREOUND:
            case (int)SettingsKeys.KEY_SWITCH:
            case (int)SettingsKeys.KEY_LAYUP:
            case (int)SettingsKeys.KEY_TIMEOUT:
            case (int)SettingsKeys.KEY_ASSIST: //快速战术
            default:
                {
                    c_My.GenerateState(nKeyCode);
                }
                break;
            case (int)SettingsKeys.KEY_REPLAY: //镜头切换
                {
                    if(isCanGetKey)
                    {
                        // The view type steps up by one and wraps to 1 once it would pass
                        // FollowViewTypeEnd. For example, from 2 it becomes 3, or becomes 1 if 3
                        // is past the end.
                        GameSysManager.cameraFollowViewType = ((GameSysManager.cameraFollowViewType + 1) > (int)FSCamera.CameraFollowViewType.FollowViewTypeEnd) ? 1 : (GameSysManager.cameraFollowViewType + 1);
                        CameraSys.Instance.ResetFollowCamera();
                    }
                }

                break;
        }
    }

    private void KeyEventUp(int nKeyCode)
    {
        // Only a character is needed here, not an avatar. Since KEY_REPLAY is not given a case of
        // its own, it also goes to DestoryState.
        Character c_My = CharManager.Instance.GetMyCharacter();
        if (c_My == null)
            return;
        switch (nKeyCode)
        {
            case (int)SettingsKeys.KEY_MOVE:
            case (int)SettingsKeys.KEY_SPEED:
            case (int)SettingsKeys.KEY_SHOOT:
            case (int)SettingsKeys.KEY_CROSSOVER:
            case (int)SettingsKeys.KEY_PASS:
            case (int)SettingsKeys.KEY_GUARD:
            case (int)SettingsKeys.KEY_TAKEOVER:
            case (int)SettingsKeys.KEY_STEAL:
            case (int)SettingsKeys.KEY_BLOCK:

            case (int)SettingsKeys.KEY_AUTO:
            case (int)SettingsKeys.KEY_CONTOLL:
            case (int)SettingsKeys.KEY_EXPLOIT:
            case (int)SettingsKeys.KEY_PIVOT:
            case (int)SettingsKeys.KEY_FAKE:
            case (int)SettingsKeys.KEY_CROSSOVER_FAKEAREOUND:
            case (int)SettingsKeys.KEY_SWITCH:
            case (int)SettingsKeys.KEY_LAYUP:
            case (int)SettingsKeys.KEY_TIMEOUT:
            case (int)SettingsKeys.KEY_ASSIST: //快速战术
            default:
                {
                    c_My.DestoryState(nKeyCode);
                }
                break;
        }
    }

    #endregion

	/// <summary>
	/// The attacking team and the canscore flag decide which three-point warning and tip are shown.
	/// The bottom attack or defence animation plays only when the attacking team differs from the
	/// last call.
	/// </summary>
	public void ChangeBallOwner(ChangeBallPossessionCmd cmd)
	{
		// In observer mode both warnings are removed and the method returns before preAttTeam is
		// updated.
		if (SingletonO<CharManager>.Instance.isInOB)
		{
			if (WariningEffAtt != null)
			{
				EffectSys.Instance.DestroyEffect(WariningEffAtt);
				WariningEffAtt = null;
			}
			if (WariningEffDef != null)
			{
				EffectSys.Instance.DestroyEffect(WariningEffDef);
				WariningEffDef = null;
			}
			return;
		}

		// Both warnings are removed first, so only the warning for the current side is playing
		// afterwards.
		if (!cmd.canscore)
		{
			if (WariningEffAtt != null)
			{
				EffectSys.Instance.DestroyEffect(WariningEffAtt);
				WariningEffAtt = null;
			}
			if (WariningEffDef != null)
			{
				EffectSys.Instance.DestroyEffect(WariningEffDef);
				WariningEffDef = null;
			}
			if (cmd.attackteam == SingletonO<CharManager>.Instance.mMyTeamID)
			{
				// The looping warning is created only while active UI is shown; the tip and the
				// event below fire either way.
				if (WariningEffAtt == null && GameSysManager.isShowActiveUI)
				{
					WariningEffAtt = EffectSys.Instance.PlayEffectLoop("Effect/MatchPVP/Remind_ThreePt");//带球出三分警告
				}

				SingletonO<MatchTips>.Instance.ShowMatchSpriteTips("要把球带出三分线", 18f, new Color(135 / 255f, 0 / 255f, 255 / 255f, 255 / 255f), null);
				// 开始装X动画
				CEventMgr.Instance.TriggerEvent(new CGameEvent((int)EGameEventID.EVT_NO_BRINGOUT3LINE_FIGURE));
			}
			else
			{
				if (WariningEffDef == null && GameSysManager.isShowActiveUI)
				{
					WariningEffDef = EffectSys.Instance.PlayEffectLoop("Effect/MatchPVP/Remind_ThreePt_red");//带球出三分警告//防守方
				}
				SingletonO<MatchTips>.Instance.RemoveTextTips("要把球带出三分线");
				// The defending side gets language entry 149 as a tip; if the entry is missing, no
				// tip is shown.
				var lang = TableMgrSys.Instance.GetLanguageBase(149);
				if (lang != null)
				{
					DebugLog.LogLXX("防守:" + lang.ZH);
					SingletonO<MatchTips>.Instance.ShowMatchSpriteTips(lang.ZH, MatchTips.showTime, Color.white);	//ENCOUNTER_PENETRATE_MARSEGUARD_HELP
				}
			}
		}
		else
		{
			// When scoring is allowed, both warnings are removed; the text tip is cleared only
			// when the local team is attacking.
			if (WariningEffAtt != null)
			{
				EffectSys.Instance.DestroyEffect(WariningEffAtt);
				WariningEffAtt = null;
			}
			if (WariningEffDef != null)
			{
				EffectSys.Instance.DestroyEffect(WariningEffDef);
				WariningEffDef = null;
			}
			if (cmd.attackteam == SingletonO<CharManager>.Instance.mMyTeamID)
			{
				SingletonO<MatchTips>.Instance.RemoveTextTips("要把球带出三分线");
			}
		}

		// For example, starting from -1 with the local team attacking gives the Attack animation,
		// and a second call with the same team shows nothing. Team 0 never shows an animation.
		if (preAttTeam != cmd.attackteam)
		{
			if (cmd.attackteam == SingletonO<CharManager>.Instance.mMyTeamID)
			{
				SingletonO<MatchTips>.Instance.ShowBottomAnim(MatchTips.BottomAnimType.Attack);
			}
			else if (cmd.attackteam != 0)
			{
				SingletonO<MatchTips>.Instance.ShowBottomAnim(MatchTips.BottomAnimType.Defence);
			}
		}

		preAttTeam = cmd.attackteam;
	}

    /// <summary>
    /// 在比赛切换方案后释放外线特效
    /// </summary>
    public void DestroyThreeLine()
    {
        if (WariningEffAtt != null)
        {
            EffectSys.Instance.DestroyEffect(WariningEffAtt);
            WariningEffAtt = null;
        }
        if (WariningEffDef != null)
        {
            EffectSys.Instance.DestroyEffect(WariningEffDef);
            WariningEffDef = null;
        }
    }

    /// <summary>
    /// The visibility is sent to Lua and stored in matchuivisble. The joystick is only changed
    /// outside observer mode and the guide, while name panels are switched for every character.
    /// </summary>
    public void MatchUseUIVisible(bool visible)
    {
        _setScorepanelShow.call(visible);
        matchuivisble = visible;
        if (SingletonO<CharManager>.Instance.isInOB == false && !ApplicationHelper.GuideState)
        {
            GameSysManager.showAnchorJoystick(visible);
        }
        List<Character> allList = SingletonO<CharManager>.Instance.getListCharacters();
        for (int i = 0; i < allList.Count; i++)
        {
            Character c_Item = allList[i];
            c_Item.mCharUI.ShowOrHideNamePanel(visible);
        }
    }

    /// <summary>
    /// 进入状态评价
    /// </summary>
    public void EnterStateEvaluation()
    {
        // Resets the time scale to 1 before the show. Ids are read from Lua table slots 1 to 3,
        // and any missing slot stays 0.
        Time.timeScale = 1;
            UInt64 bestCharid = 0;
            UInt64 betterCharid = 0;
            UInt64 goodCharid = 0;
            openThumbUP.call();
            LuaTable charIds = ShowThumbUPCharacter.call() as LuaTable;
            if (charIds[1] != null)
            {
                bestCharid = Convert.ToUInt64(charIds[1]);
            }
            if (charIds[2] != null)
            {
                betterCharid = Convert.ToUInt64(charIds[2]);
            }
            if (charIds[3] != null)
            {
                goodCharid = Convert.ToUInt64(charIds[3]);
            }
            // Goes through the static Instance instead of this object.
            MatchSys.Instance.startGameOverShow(bestCharid, betterCharid, goodCharid);
    }

    /// <summary>
    /// The glow is removed after 0.2 seconds; the coroutine looks the character up again by id, so
    /// nothing happens if it is gone by then.
    /// </summary>
    public void ThumbUPAvatarGlow(ulong charid)
    {
        Character c = CharManager.Instance.getCharacter(charid);
        if (c != null)
        {
            c.ThumbUPAvatarGlow();

            StartCoroutine(delayRemoveGlowShow(charid));


        }
    }

    private IEnumerator delayRemoveGlowShow(ulong charid)
    {
        yield return new WaitForSeconds(0.2f);
        Character c = CharManager.Instance.getCharacter(charid);
        if (c != null)
        {
            c.removeCharGlow();
        }
    }

    /// <summary>
    /// 进球队友庆祝视频 add 
    /// </summary>
    /// <param name="movietype"></param>
    public void StartTeamMovie(MovieType movietype)
    {
        // The scorer is turned to 180; teammates are placed one right-axis unit from the scorer,
        // alternating sides: the first at +right, the second at -right, a third at +right again.
        // Enemies are hidden.
        Character c = CharManager.Instance.getGoalInCharacter();
        if (c != null)
        {
            c.revCelebrateTeam(movietype);
            float degree = 180;
            c.SetMotionRotate(degree);

            //设置队友位置

            Vector3 mainPos = c.mVecPos;
            Vector3 rightAxis = c.mAvatarObj.transform.right;
            List<Character> lstCharacter = CharManager.Instance.getAllTeammates(c.mID);
            for (int i = 0; i < lstCharacter.Count; i++)
            {
                var memchar = lstCharacter[i];
                    memchar.SetMotionPos(mainPos + rightAxis);
                    memchar.SetMotionRotate(degree);
                    memchar.revCelebrateTeam(movietype);
                    rightAxis = -rightAxis;
            }
            c.SetMotionPos(mainPos);
            List<Character> ecs = CharManager.Instance.getAllEnemys(c.mID);
            for (int i = 0; i < ecs.Count; i++)
            {
                ecs[i].mAvatarObj.SetActive(false);
                ecs[i].hideBottomEffect();
            }
        }
    }

    /// <summary>
    /// 进球个人庆祝视频
    /// </summary>
    /// <param name="movietype"></param>
    public void StartSingleMovie(MovieType movietype)
    {
        // The scorer keeps its current position and is turned to 180. Every other character is
        // hidden, and a score tip with the scorer's name is shown.
        Character c = CharManager.Instance.getGoalInCharacter();
        if (c != null)
        {
            c.revCelebrateSingle(movietype);
            c.SetMotionRotate(180);
            Vector3 pos = c.mVecPos;
            c.SetMotionPos(pos);
            System.Collections.ArrayList ilst = CharManager.Instance.getOtherCharacter(c.mID);
            foreach (Character ic in ilst)
            {
                ic.mAvatarObj.SetActive(false);
                ic.hideBottomEffect();
            }

            SingletonO<MatchTips>.Instance.ShowScoreTips(c.mName);
        }
    }

    public void StartMVPSingleMovie()
    {
        // The MVP id comes from a Lua function and is converted to UInt64. Only the MVP stays
        // visible; this method does not play any animation.
        UInt64 charid = Convert.ToUInt64(ReplaySys.Instance.GetMvpCharId.call());
        Character c = CharManager.Instance.getCharacter(charid);
        if (c != null)
        {
            c.hideBottomEffect();
            System.Collections.ArrayList ilst = CharManager.Instance.getOtherCharacter(c.mID);
            foreach (Character ic in ilst)
            {
                ic.mAvatarObj.SetActive(false);
                ic.hideBottomEffect();
            }
        }
    }

    /// <summary>
    /// Everyone except the best character is hidden and loses the enter-game ball, including the
    /// better and good characters, who are then shown again below.
    /// </summary>
    public void startGameOverShow(UInt64 bestCharid, UInt64 betterCharid, UInt64 goodCharid)
    {
        CharManager.Instance.attackTeamID = 0;
        //隐藏其他人
        System.Collections.ArrayList ilst = CharManager.Instance.getOtherCharacter(bestCharid);
        foreach (Character ic in ilst)
        {
            ic.mAvatarObj.SetActive(false);
            ic.hideBottomEffect();
            ic.DestroyEnterGameBasketBall();
        }
        {
            // Fixed podium: best at (8,0,-8) facing 0, better at (9.4,0,-9) at -20, good at
            // (6.9,0,-9) at 20. The other two are only placed when the best character exists.
            Character c = CharManager.Instance.getCharacter(bestCharid);
            if (c != null)
            {
                c.SetMotionRotate(0);
                Vector3 pos = new Vector3(8,0,-8);
                c.SetMotionPos(pos);
                c.revToStandState();
                c.hideBottomEffect();
                c.mAvatarObj.SetActive(true);
                c.revToEvaluaType(Character.EvaluatType.mvp);
                c.PlayEvaluate();

                //第二个人

                Character c1 = CharManager.Instance.getCharacter(betterCharid);
                if (c1 != null)
                {
                    Vector3 pos1 = new Vector3(9.4f, 0f, -9.0f);
                    c1.SetMotionPos(pos1);
                    c1.SetMotionRotate(-20f);
                    c1.mAvatarObj.SetActive(true);
                    c1.revToStandState();
                    c1.hideBottomEffect();
                    c1.revToEvaluaType(Character.EvaluatType.better);
                    c1.PlayEvaluate();
                }

                //第三个
                Character c2 = CharManager.Instance.getCharacter(goodCharid);
                if (c2 != null)
                {
                    Vector3 pos2 = new Vector3(6.9f, 0f, -9f);
                    c2.SetMotionPos(pos2);
                    c2.SetMotionRotate(20);
                    c2.mAvatarObj.SetActive(true);
                    c2.revToStandState();
                    c2.hideBottomEffect();
                    c2.revToEvaluaType(Character.EvaluatType.good);
                    c2.PlayEvaluate();
                }
            }

            // The game-over camera is reset on the best id even if that character was not found.
            CameraSys.Instance.ResetGameOverCamera(bestCharid);
        }
    }

    /// <summary>
    /// 淡入淡出控制
    /// </summary>
    private void FadeInAndOut()
    {

        if (mCoverTex == null)
        {
            mCoverTex = Resources.Load(mCoverSpr) as Texture2D;
        }
        if (CameraSys.Instance == null)
        {
            Debug.LogWarning("CameraSys.Instance == null");
            return;
        }
        if (CameraSys.Instance.cameraMgr == null)
        {
            Debug.LogWarning("CameraSys.Instance.cameraMgr == null");
        }
        bool isFading = CameraSys.Instance.GetFadIng();
        if (isFading)
        {
            GUI.depth = -1;
            GUI.color = new Color(1.0f, 1.0f, 1.0f, mGuiValue);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), mCoverTex, ScaleMode.StretchToFill, true);
        }
        else
        {
            GUI.depth = -1;
            GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), mCoverTex, ScaleMode.StretchToFill, true);
        }
        if (mShouldGCAtOnce)
        {
            mShouldGCAtOnce = false;
        }
    }
    /// <summary>
    /// 改变画面
    /// </summary>
    /// <param name="alpha"></param>
    public void ChangeAlpha(float alpha)
    {
        mGuiValue = alpha;
    }

    /// <summary>
    /// Unity calls this on pause and resume; only a resume sends a new
    /// REQ_SCORE_24S_LEFTTIME_SCENESTATE_CMD request to the server.
    /// </summary>
    private void OnApplicationPause(bool isGamePause)
    {
        if (isGamePause == false)
        {
            ReqScore24SLefttimeScenestateCmd cmd = new ReqScore24SLefttimeScenestateCmd();
            SingletonO<NetClient>.Instance.Client_SendCommand((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.REQ_SCORE_24S_LEFTTIME_SCENESTATE_CMD, cmd);
        }
    }
    #endregion
    #endregion
}
