using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Cmd;
using GameServer;
using SimpleAI;
using UnityEngine;
using Xunit;

public class GuideTests : IDisposable
{
    private const ulong Me = 10001, Mate = 10002, Rival = 20001;
    private const float Dt = 1f / 30f;
    private readonly string mCache = Path.Combine(Path.GetTempPath(), "GuideTests" + Guid.NewGuid().ToString("N"));
    private readonly StringWriter mLog = new StringWriter();
    private readonly TextWriter mConsole = Console.Out;
    private LocalGameServer mServer;

    public GuideTests()
    {
        PlayerLoop.Reset();
        UserData.Instance.Dispose();
        RoomData.Instance.Dispose();
        Application.SetPaths(Path.GetDirectoryName(Application.dataPath), mCache);
        CGameCfg.UrlBasePath = new Uri(Path.Combine(Application.dataPath, "Server")).AbsoluteUri;
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        UnityEngine.Object.DontDestroyOnLoad(camera);
        UnityEngine.Object.DontDestroyOnLoad(new GameObject("UI Root").AddComponent<UIRoot>().gameObject);
        new GameObject("GameRoot").AddComponent<CGameRoot>();
    }

    public void Dispose()
    {
        Console.SetOut(mConsole);
        ApplicationHelper.GuideState = false;
        if (MatchSys.Instance != null)
            CGameRoot.OnPostStateChange -= MatchSys.Instance.OnMatchBegin;
        CharManager.Instance.Clear();
        CharManager.Instance.mMyCharID = 0;
        UserData.Instance.Dispose();
        RoomData.Instance.Dispose();
        PlayerLoop.Reset();
        CharMatchDatas.Clear();
        CharMatchDatas.mCurrentRoomType = RoomType.ROOM_LOBBY;
        if (mServer != null)
            mServer.Stop();
        if (Directory.Exists(mCache))
            Directory.Delete(mCache, true);
    }

    private static Character Char(ulong charid)
    {
        return SingletonO<CharManager>.Instance.getCharacter(charid);
    }

    private static MapUserData Player(ulong charid, uint teamid, Vector3 pos)
    {
        MapUserData user = new MapUserData { charid = charid, name = "P" + charid, roleid = 1001, skin_tone = 1, level = 1, profession = 1, teamid = teamid };
        user.costumeid.Add(1);
        user.pos = MatchTinyUtil.SendMsgPos(pos);
        return user;
    }

    /// <summary>
    /// Runs frames, giving the server stand-in time to answer, until done holds (at most 600).
    /// </summary>
    private static bool Await(Func<bool> done)
    {
        for (int i = 0; i < 600 && !done(); i++)
        {
            Thread.Sleep(2);
            PlayerLoop.Step(Dt);
        }
        return done();
    }

    private void Send<T>(SceneUserParam param, T cmd)
    {
        MemoryStream stream = new MemoryStream();
        ProtoBuf.Serializer.Serialize(stream, cmd);
        mServer.Send((byte)Command.SCENE_USER_PROTOCMD, (byte)param, stream.ToArray());
    }

    /// <summary>
    /// Me and a mate against a rival, in play with the ball in my hands and the right to score; then
    /// the lesson starts as the guide's UI starts it: guide on, the lesson, its drill in my place.
    /// </summary>
    private void StartLesson(GuideType lesson)
    {
        mServer = new LocalGameServer();
        mServer.Start();
        Assert.True(PlayerLoop.RunUntil(() => CGameRoot.CurState == EStateType.Login, 0.05f, 3000));
        Assert.True(CNetSys.Instance.Connect("127.0.0.1", mServer.TcpPort));
        CharMatchDatas.mCurrentRoomType = RoomType.ROOM_PVP;
        CharMatchDatas.AddAllCharMatchDatas(new List<MapUserData>
        {
            Player(Me, 1, new Vector3(8f, 0f, 4f)), Player(Mate, 1, new Vector3(12f, 0f, 6f)), Player(Rival, 2, new Vector3(4f, 0f, 8f)),
        });
        CGameRoot.SwitchToState(EStateType.Match);
        Assert.True(Await(() => CGameRoot.CurState == EStateType.Match && Char(Rival) != null && Char(Rival).mAvatar != null));
        Send(SceneUserParam.SWITCH_SCENE_STATE, new SwitchSceneState { state = PBSceneState.PBSCENE_STATE_PLAY });
        Send(SceneUserParam.CHANGE_BALL_POSSESSION_CMD, new ChangeBallPossessionCmd { attackteam = 1, canscore = true });
        Send(SceneUserParam.BALL_STATE_CHANGE_CMD, new BallStateChangeCmd { charid = Me, ballpos = new MsgPos(), ballspeed = new MsgPos() });
        Assert.True(Await(() => CharManager.Instance.canScore && BasketBall.Instance.HasBall(Me)));
        Console.SetOut(mLog);
        ApplicationHelper.GuideState = true;
        GameSysManager.SetCurrentGuideType((int)lesson);
        GameSysManager.ChangeAIInputSrc((int)lesson);
    }

    /// <summary>The steps that the Lua bridge's function was given, in order.</summary>
    private string[] Steps(string function)
    {
        string call = "BridgingClass." + function + "(";
        return mLog.ToString().Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith(call))
            .Select(l => l.Substring(call.Length).TrimEnd(')')).ToArray();
    }

    [Fact]
    public void EachDrillTypeBuildsItsOwnDrill()
    {
        CharManager.Instance.mMyCharID = 1;
        CharManager.Instance.addCharacter(new Character { mID = 1, mTeamID = 1 });
        CharManager.Instance.addCharacter(new Character { mID = 2, mTeamID = 2 });
        HashSet<Type> drills = new HashSet<Type>();
        foreach (AIType type in Enum.GetValues(typeof(AIType)))
        {
            if (type == AIType.NONE || type == AIType.BASEAI || type == AIType.count)
                continue;
            BaseAI ai = SimpleAIFactory.CreateAI(type);
            ai.Init();

            Assert.True(drills.Add(ai.GetType()), type + " builds " + ai.GetType().Name + " again");
            Assert.Equal(type, ai.selfType);
        }
        Assert.Equal(typeof(BaseAI), SimpleAIFactory.CreateAI((AIType)8).GetType());
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void ShootDrillInScoringRangePressesDAndReportsStep3Once()
    {
        StartLesson(GuideType.Shoot);
        bool pressedD = false;

        Assert.True(Await(() => (pressedD |= InputSys.Instance.GetKeyState((int)KeyCodeType.KEYCODE_D)) && InputSys.Instance.CurAI == null));
        PlayerLoop.RunFrames(60, Dt);

        Assert.Equal(new[] { "1", "2", "3" }, Steps("UpdateStepFunc"));
        Assert.Equal(new[] { "1", "2" }, Steps("ShowNextStep"));
        Assert.Equal(GuideType.None, GuideSys.Instance.mCurrentGuildType);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void PassDrillHandsControlBackWhenThePassIsMade()
    {
        StartLesson(GuideType.Pass);

        Assert.True(Await(() => Char(Me).mCurState == CHARACTER_STATE.STATE_PASSOUT));
        Assert.IsType<PassAI>(InputSys.Instance.CurAI);
        Assert.True(Await(() => InputSys.Instance.CurAI == null));
        Assert.False(InputSys.Instance.GetKeyState((int)KeyCodeType.KEYCODE_S));
        Assert.Equal(new[] { "1", "2" }, Steps("UpdateStepFunc"));
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void BasicRuleOddsCellsGiveTheDunkOddsOfTheSection()
    {
        Assert.True(PlayerLoop.RunUntil(() => CGameRoot.CurState == EStateType.Login, 0.05f, 3000));
        BridgeNewbieData section = new BridgeNewbieData();

        section.LoadNewSectionData(1);

        Assert.Equal(new Dictionary<int, float> { { 1, 30f }, { 2, 70f } }, section.GetDunkProb(DunkDisType.GoalUnder));
        Assert.Equal(new Dictionary<int, float> { { 0, 0f } }, section.GetDunkProb(DunkDisType.Close));
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
