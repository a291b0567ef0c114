using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Cmd;
using UnityEngine;
using Xunit;

/// <summary>
/// A match of me (10001, the MVP that Lua names) and a teammate against a rival: the server stand-in
/// sends the scene messages, the client receives them through CNetSys, its handlers take them and
/// ReplaySys records them, from the server's LOADING_CMD with the players' places on.
/// </summary>
public class ReplayTests : GameTest
{
    private readonly Probe mProbe = new Probe();
    private readonly Func<object> mOwner;

    /// <summary>
    /// A handler owner beside the game's: it notes each message that reaches the handlers.
    /// </summary>
    public class Probe
    {
        public readonly List<string> Got = new List<string>();
        public readonly List<float> At = new List<float>();

        private void Add(string name)
        {
            Got.Add(name);
            At.Add(ReplaySys.Instance.mCurReplayTime);
        }

        public void ball(BallStateChangeCmd cmd) { Add("ball " + cmd.charid); }
        public void move(MovePosInfoUserCmd cmd) { Add("move " + cmd.charid); }
        public void dunk(DunkAnimCmd cmd) { Add("dunk " + cmd.charid); }
        public void layUp(LayUpAnimCmd cmd) { Add("lay-up " + cmd.charid); }
        public void pass(PassBallAnimCmd cmd) { Add("pass " + cmd.charid); }
        public void score(TeamScoreInfoCmd cmd) { Add("score " + cmd.scorer + "/" + cmd.assist); }
        public void force(ForceChangeUserPos cmd) { Add("force " + cmd.infos.Count); }
        public void state(SwitchSceneState cmd) { Add("state " + cmd.state + " at " + Time.timeScale); }
    }

    public ReplayTests()
    {
        MapUserData[] users = { Player(Me, 1, new Vector3(8f, 0f, 4f)), Player(Mate, 1, new Vector3(12f, 0f, 6f)), Player(Rival, 2, new Vector3(4f, 0f, 8f)) };
        StartMatch(users);
        Assert.Equal((uint)SceneUserParam.LOADING_CMD, Recorded[0].paramType);
        LoadingCmd loading = new LoadingCmd();
        loading.user.AddRange(users);
        Send(SceneUserParam.LOADING_CMD, loading, 1);
        mOwner = () => mProbe;
        CEventMgr.CommondHandlerOwners.Add(mOwner);
    }

    public override void Dispose()
    {
        CEventMgr.CommondHandlerOwners.Remove(mOwner);
        base.Dispose();
    }

    private static List<ReplaySys.ReplaySceneMsg> Recorded
    {
        get { return ReplaySys.Instance.mRepSceneMsgList; }
    }

    /// <summary>
    /// The server sends the message; once the client has it, frames more frames pass.
    /// </summary>
    private void Send<T>(SceneUserParam param, T cmd, int frames)
    {
        Send(param, cmd);
        Assert.True(Sync());
        Run(frames);
    }

    private static MsgPos Pos(float x, float z)
    {
        return MatchTinyUtil.SendMsgPos(new Vector3(x, 0f, z));
    }

    private void SendBall(ulong holder, int frames)
    {
        Send(SceneUserParam.BALL_STATE_CHANGE_CMD, new BallStateChangeCmd { charid = holder, ballpos = new MsgPos(), ballspeed = new MsgPos() }, frames);
    }

    /// <summary>
    /// My lay-up and its goal, whose MOVIE state comes at once and starts the close-up, which plays
    /// the score again before 3SECOND ends it; then my pass that the mate dunks from.
    /// </summary>
    private void PlayLayUpAndAssist()
    {
        SendBall(Me, 60);
        Send(SceneUserParam.MOVE_POS_INFO_USER_CMD, new MovePosInfoUserCmd { charid = Rival, tpos = Pos(5f, 9f), rotate = 90 }, 15);
        Send(SceneUserParam.LAYUP_ANIM_CMD, new LayUpAnimCmd { charid = Me, result = 1, shoottype = (int)CharSkillTypeEnum.LayUpFreeSFMiddle, curPos = Pos(8f, 10f) }, 20);
        Send(SceneUserParam.TEAM_SCORE_INFO_CMD, new TeamScoreInfoCmd { scorer = Me }, 2);
        Send(SceneUserParam.SWITCH_SCENE_STATE, new SwitchSceneState { state = PBSceneState.PBSCENE_STATE_MOVIE, movieType = (uint)MovieType.MOVIE_TYPE_FOLLOW }, 0);
        Assert.True(Await(() => mProbe.Got.Count(g => g == "score 10001/0") == 2));
        Send(SceneUserParam.SWITCH_SCENE_STATE, new SwitchSceneState { state = PBSceneState.PBSCENE_STATE_3SECOND }, 30);
        SendBall(Me, 60);
        Send(SceneUserParam.PASS_BALL_ANIM_CMD, new PassBallAnimCmd { charid = Me, curPos = Pos(8f, 6f) }, 10);
        SendBall(Mate, 10);
        Send(SceneUserParam.DUNK_ANIM_CMD, new DunkAnimCmd { charid = Mate, shoottype = (int)CharSkillTypeEnum.DunkNearForward, curPos = Pos(9f, 10f) }, 20);
        Send(SceneUserParam.TEAM_SCORE_INFO_CMD, new TeamScoreInfoCmd { scorer = Mate, assist = Me }, 30);
    }

    /// <summary>
    /// The goal's MOVIE state starts the close-up: the ball state before the dunk, the position
    /// marker, then the messages from the dunk on, each when the replay clock reaches the time that
    /// computeListMsgTime gave it; the playback camera's curve slows that clock. The next state ends
    /// it with the ball state of the live match and the normal time scale.
    /// </summary>
    [Fact]
    public void CloseUpReplaysTheDunkSlowedAndItsEndRestoresTheMatch()
    {
        Send(SceneUserParam.SWITCH_SCENE_STATE, new SwitchSceneState { state = PBSceneState.PBSCENE_STATE_PLAY }, 1);
        SendBall(Me, 60);
        Send(SceneUserParam.DUNK_ANIM_CMD, new DunkAnimCmd { charid = Me, result = 1, shoottype = (int)CharSkillTypeEnum.DunkNearGuard, curPos = Pos(8f, 10f) }, 20);
        Send(SceneUserParam.TEAM_SCORE_INFO_CMD, new TeamScoreInfoCmd { scorer = Me }, 10);
        SendBall(0, 5);
        List<ReplaySys.ReplaySceneMsg> shot = Recorded.GetRange(Recorded.Count - 3, 3);
        mProbe.Got.Clear();
        mProbe.At.Clear();
        Send(SceneUserParam.SWITCH_SCENE_STATE, new SwitchSceneState { state = PBSceneState.PBSCENE_STATE_MOVIE, movieType = (uint)MovieType.MOVIE_TYPE_LOOKUP_FIXEDPT }, 0);

        List<ReplaySys.ReplaySceneMsg> clip = ReplaySys.Instance.mRepCloseUpMsgList;
        SceneUserParam ball = SceneUserParam.BALL_STATE_CHANGE_CMD;
        Assert.Equal(new[] { ball, (SceneUserParam)0, SceneUserParam.DUNK_ANIM_CMD, SceneUserParam.TEAM_SCORE_INFO_CMD, ball }, clip.Select(m => (SceneUserParam)m.paramType));
        for (int i = 0; i < 3; i++)
            Assert.Equal(shot[i].msgTime - shot[0].msgTime + 1f, clip[i + 2].msgTime, 3);
        float start = Time.realtimeSinceStartup;
        Assert.True(Await(() => mProbe.Got.Count == 5));
        Assert.Equal(new[] { "state PBSCENE_STATE_MOVIE at 1", "ball 10001", "dunk 10001", "score 10001/0", "ball 0" }, mProbe.Got);
        float[] due = { clip[0].msgTime, clip[2].msgTime, clip[3].msgTime, clip[4].msgTime };
        for (int i = 0; i < 4; i++)
            Assert.InRange(mProbe.At[i + 1] - due[i], 0f, Dt);
        Assert.True(Time.realtimeSinceStartup - start > 1.5f * ReplaySys.Instance.mCurReplayTime);
        Assert.True(ReplaySys.Instance.isShotReplaying);

        Send(SceneUserParam.SWITCH_SCENE_STATE, new SwitchSceneState { state = PBSceneState.PBSCENE_STATE_3SECOND }, 1);
        Assert.Equal(new[] { "ball 0", "ball 0", "state PBSCENE_STATE_3SECOND at 1" }, mProbe.Got.Skip(5));
        Assert.False(ReplaySys.Instance.isShotReplaying);
        Assert.Equal(Me, SingletonO<CharManager>.Instance.mMyCharID);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    private List<ReplaySys.MvpReplayState> PlayMvpReplay(StringWriter log)
    {
        FieldInfo field = typeof(ReplaySys).GetField("_mMvpReplayState", BindingFlags.NonPublic | BindingFlags.Instance);
        List<ReplaySys.MvpReplayState> states = new List<ReplaySys.MvpReplayState>();
        TextWriter console = Console.Out;
        Console.SetOut(log);
        try
        {
            mProbe.Got.Clear();
            GameSysManager.startMVPReplaying();
            for (int i = 0; i < 600 && ReplaySys.Instance.isMVPReplaying; i++)
            {
                states.Add((ReplaySys.MvpReplayState)field.GetValue(ReplaySys.Instance));
                Run(1);
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return states.Distinct().ToList();
    }

    [Fact]
    public void MvpReplayPlaysTheSegmentRuleOneKeeps()
    {
        PlayLayUpAndAssist();
        StringWriter log = new StringWriter();
        List<ReplaySys.MvpReplayState> states = PlayMvpReplay(log);

        Assert.Equal(new[] { "ball 10001", "force 3", "ball 10001", "move 20001", "lay-up 10001", "score 10001/0" }, mProbe.Got);
        Assert.Equal(ReplaySys.MvpReplayState.CutOutSegmentAccordingToRuleOne, states[states.Count - 2]);
        Assert.Contains("BridgingClass.OpenMatchOverPanel()", log.ToString());
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void AnEmptyCutFallsThroughToRuleOneThenToTheEnd()
    {
        SendBall(Rival, 60);
        Send(SceneUserParam.TEAM_SCORE_INFO_CMD, new TeamScoreInfoCmd { scorer = Rival }, 30);
        // An assist of mine whose pass the recording does not hold cuts nothing either.
        Send(SceneUserParam.TEAM_SCORE_INFO_CMD, new TeamScoreInfoCmd { scorer = Mate, assist = Me }, 30);
        StringWriter log = new StringWriter();
        List<ReplaySys.MvpReplayState> states = PlayMvpReplay(log);

        Assert.Equal(new[]
        {
            ReplaySys.MvpReplayState.Init, ReplaySys.MvpReplayState.CutOutSegmentWithoutLoadDetailed, ReplaySys.MvpReplayState.CutOutSegmentAccordingToRuleFour,
            ReplaySys.MvpReplayState.CutOutSegmentAccordingToRuleThree, ReplaySys.MvpReplayState.CutOutSegmentAccordingToRuleTwo,
            ReplaySys.MvpReplayState.CutOutSegmentAccordingToRuleOne, ReplaySys.MvpReplayState.MvpReplayFinish,
        }, states);
        Assert.Empty(mProbe.Got);
        Assert.Contains("BridgingClass.OpenMatchOverPanel()", log.ToString());
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void SaveReplayDataWritesOneLinePerMessage()
    {
        PlayLayUpAndAssist();
        int count = Recorded.Count;
        float first = Recorded[0].msgTime;
        typeof(ReplaySys).GetMethod("SaveReplayData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ReplaySys.Instance, null);

        string file = Directory.GetFiles(Path.Combine(mCache, "Replay"), "*.rep").Single();
        string[] lines = File.ReadAllLines(file);
        Assert.Equal(count, lines.Length);
        Assert.StartsWith(first + " ", lines[0]);
        Assert.Empty(Recorded);
    }
}
