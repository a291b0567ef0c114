using System;
using System.IO;
using System.Threading;
using Cmd;
using GameServer;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty player loop, with a persistent data folder of its own, the channel XML
/// served from Assets/Server and the console going to mLog; its end tears its game down.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected const ulong Me = 10001, Mate = 10002, Rival = 20001;
    protected const float Dt = 1f / 30f;
    protected readonly string mCache = Path.Combine(Path.GetTempPath(), "GameTest" + Guid.NewGuid().ToString("N"));
    protected readonly StringWriter mLog = new StringWriter();
    protected readonly LocalGameServer mServer = new LocalGameServer();
    private readonly TextWriter mConsole = Console.Out;
    private int mTaken;

    protected GameTest()
    {
        PlayerLoop.Reset();
        Application.SetPaths(Path.GetDirectoryName(Application.dataPath), mCache);
        CGameCfg.UrlBasePath = new Uri(Path.Combine(Application.dataPath, "Server")).AbsoluteUri;
        Console.SetOut(mLog);
        CEventMgr.SceneMsgRecorders.Add(Take);
    }

    public virtual void Dispose()
    {
        PlayerLoop.Reset();
        Console.SetOut(mConsole);
        CharMatchDatas.Clear();
        CharMatchDatas.mCurrentRoomType = RoomType.ROOM_LOBBY;
        ApplicationHelper.IsForceUpdate = false;
        ApplicationHelper.GuideState = false;
        SingletonO<CharManager>.Instance.mMyCharID = 0;
        CEventMgr.SceneMsgRecorders.Remove(Take);
        if (mServer.TcpPort != 0)
            mServer.Stop();
        if (Directory.Exists(mCache))
            Directory.Delete(mCache, true);
    }

    private void Take(byte[] msg)
    {
        mTaken++;
    }

    /// <summary>
    /// What the start scene holds (a persistent main camera and NGUI's UI Root), then the game root,
    /// run until it is in Login and then in the state.
    /// </summary>
    protected static void StartGame(EStateType state = EStateType.Login)
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        UnityEngine.Object.DontDestroyOnLoad(camera);
        UnityEngine.Object.DontDestroyOnLoad(new GameObject("UI Root").AddComponent<UIRoot>().gameObject);
        new GameObject("GameRoot").AddComponent<CGameRoot>();
        Assert.True(Reach(EStateType.Login));
        if (state != EStateType.Login)
        {
            CGameRoot.SwitchToState(state);
            Assert.True(Reach(state));
        }
    }

    /// <summary>Runs the game until it is in the state.</summary>
    protected static bool Reach(EStateType state)
    {
        return PlayerLoop.RunUntil(() => CGameRoot.CurState == state && CGameRoot.NewState == state, 0.05f, 3000);
    }

    protected static MapUserData Player(ulong charid, uint teamid, Vector3 pos)
    {
        MapUserData user = new MapUserData { charid = charid, name = "P" + charid, roleid = 1001, skin_tone = 1, level = 1, profession = 1, teamid = teamid };
        user.costumeid.Add(1);
        user.pos = MatchTinyUtil.SendMsgPos(pos);
        return user;
    }

    /// <summary>
    /// The game in Match with these players, which the server stand-in it is linked to sends first, once
    /// every character has its avatar.
    /// </summary>
    protected void StartMatch(params MapUserData[] users)
    {
        mServer.Start();
        StartGame();
        Assert.True(CNetSys.Instance.Connect("127.0.0.1", mServer.TcpPort) && Sync());
        LoadingCmd loading = new LoadingCmd { type = RoomType.ROOM_PVP };
        loading.user.AddRange(users);
        Send(SceneUserParam.LOADING_CMD, loading);
        CGameRoot.SwitchToState(EStateType.Match);
        Assert.True(Await(() => CGameRoot.CurState == EStateType.Match && Array.TrueForAll(users, u => Char(u.charid) != null && Char(u.charid).mAvatar != null)));
    }

    protected static Character Char(ulong charid)
    {
        return SingletonO<CharManager>.Instance.getCharacter(charid);
    }

    protected static BasketBall Ball
    {
        get { return SingletonO<BasketBall>.Instance; }
    }

    /// <summary>The server stand-in sends the scene message to the game.</summary>
    protected void Send<T>(SceneUserParam param, T cmd)
    {
        MemoryStream body = new MemoryStream();
        ProtoBuf.Serializer.Serialize(body, cmd);
        mServer.Send((uint)Command.SCENE_USER_PROTOCMD, (uint)param, body.ToArray());
    }

    /// <summary>The scene state PLAY with the attacking team's right to score and the ball in the holder's hands.</summary>
    protected void Play(int attackTeam, ulong holder)
    {
        Send(SceneUserParam.SWITCH_SCENE_STATE, new SwitchSceneState { state = PBSceneState.PBSCENE_STATE_PLAY });
        Send(SceneUserParam.CHANGE_BALL_POSSESSION_CMD, new ChangeBallPossessionCmd { attackteam = attackTeam, canscore = true });
        Send(SceneUserParam.BALL_STATE_CHANGE_CMD, new BallStateChangeCmd { charid = holder, ballpos = new MsgPos(), ballspeed = new MsgPos() });
        Assert.True(Await(() => MatchSys.Instance.matchSceneState == PBSceneState.PBSCENE_STATE_PLAY && Ball.HasBall(holder)));
    }

    /// <summary>
    /// Runs frames until done holds (at most 600), syncing with the server stand-in before each, as
    /// frames that last long enough for each message to come and go.
    /// </summary>
    protected bool Await(Func<bool> done)
    {
        return PlayerLoop.RunUntil(() => Sync() && done(), Dt, 600);
    }

    /// <summary>Runs the frames, syncing with the server stand-in before each.</summary>
    protected void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Assert.True(Sync());
            PlayerLoop.Step(Dt);
        }
    }

    /// <summary>The server stand-in answers all that the game has sent and the game takes all that the server has sent.</summary>
    protected bool Sync()
    {
        int sent = mServer.Sync();
        return SpinWait.SpinUntil(() => { CNetSys.Instance.SysUpdate(); return mTaken == sent; }, 5000);
    }
}
