using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Cmd;
using GameServer;
using UnityEngine;

/// <summary>
/// The scripted one-against-one of --match. The server stand-in plays the server: it scores the
/// shot and the dunk (result 1), it sends the room's two players (LOADING_CMD; centres who jump
/// high enough to dunk whenever they are near the rim), the game goes to Match, the stand-in sends
/// the scene state PLAY and the ball to me, then the keys run right and shoot. It prints my
/// character's states, the ball's states and the score that the server sends, the name plates, what
/// the match UI shows and each effect that starts. The start movie comes before PLAY; after the goal
/// come a dunk of mine by the keys and the celebration, close-up replay, game-over and MVP states,
/// and each camera the game switches to.
/// </summary>
public class MatchScript
{
    public const ulong Me = 10001;
    public const ulong Rival = 20001;

    private readonly LocalGameServer mServer;
    private string mMyState = string.Empty;
    private int mHeartbeats;
    private int mTaken;
    private PBSceneState mSceneState;
    private BALL_STATE mBallState = BALL_STATE.STATE_NULL;
    private FSCamera.FSCameraType mCamera;
    private bool mScored;
    private string mCurve = string.Empty;
    private float mOffCurve;
    private readonly HashSet<GameObject> mEffects = new HashSet<GameObject>();
    private readonly Dictionary<string, string> mShown = new Dictionary<string, string>();

    /// <summary>
    /// The newbie lesson played in place of the scripted keys; None plays the keys.
    /// </summary>
    public GuideType Lesson;

    public MatchScript(LocalGameServer server)
    {
        mServer = server;
        mServer.Answer = Answer;
        CEventMgr.CommondHandlerOwners.Add(() => this);
        CEventMgr.SceneMsgRecorders.Add(msg => mTaken++);
        Sync();
        Send(SceneUserParam.LOADING_CMD, new LoadingCmd
        {
            type = RoomType.ROOM_PVP,
            user = { Player(Me, "Player", 1, 1, new Vector3(8f, 0f, 4f)), Player(Rival, "Rival", 2, 4, new Vector3(4f, 0f, 8f)) },
        });
        Sync();
    }

    private static MapUserData Player(ulong charid, string name, uint teamid, uint playid, Vector3 pos)
    {
        MapUserData user = new MapUserData();
        user.charid = charid;
        user.name = name;
        user.roleid = 1001;
        user.skin_tone = 1;
        user.level = 1;
        user.costumeid.Add(1);
        user.profession = 1;
        user.teamid = teamid;
        user.playid = playid;
        user.pos = MatchTinyUtil.SendMsgPos(pos);
        user.fRotate = 0f;
        user.attrs.Add(new OneAttr { attrtype = AttrType.StatJump, value = 130f });
        return user;
    }

    /// <summary>
    /// The stand-in's answer to a scene command: a shot or a dunk comes back scored, anything else as
    /// sent.
    /// </summary>
    private static byte[] Answer(byte[] payload)
    {
        if (payload[1] == (byte)SceneUserParam.DUNK_ANIM_CMD)
        {
            DunkAnimCmd dunk = CUtility.UnSerializeProtoToBytes<DunkAnimCmd>(Body(payload));
            dunk.result = 1;
            return Payload(dunk.param, dunk);
        }
        if (payload[1] != (byte)SceneUserParam.SHOOT_BALL_ANIM_CMD)
            return payload;
        ShootBallAnimCmd shot = CUtility.UnSerializeProtoToBytes<ShootBallAnimCmd>(Body(payload));
        shot.result = 1;
        return Payload(shot.param, shot);
    }

    private static byte[] Body(byte[] payload)
    {
        byte[] body = new byte[payload.Length - 2];
        Array.Copy(payload, 2, body, 0, body.Length);
        return body;
    }

    private static byte[] Payload<T>(SceneUserParam param, T cmd)
    {
        MemoryStream stream = new MemoryStream();
        stream.WriteByte((byte)Command.SCENE_USER_PROTOCMD);
        stream.WriteByte((byte)param);
        ProtoBuf.Serializer.Serialize(stream, cmd);
        return stream.ToArray();
    }

    private void Send<T>(SceneUserParam param, T cmd)
    {
        byte[] payload = Payload(param, cmd);
        mServer.Send(payload[0], payload[1], Body(payload));
    }

    public void revShot(ShootBallAnimCmd cmd)
    {
        Curve("shot", cmd.charid, cmd.result, cmd.succIndex, cmd.failIndex);
    }

    public void revDunk(DunkAnimCmd cmd)
    {
        Curve("dunk", cmd.charid, cmd.result, cmd.succIndex, cmd.failIndex);
    }

    /// <summary>The server's answer to a shot or dunk, and the curve that its result picks.</summary>
    private void Curve(string move, ulong charid, int result, int succIndex, int failIndex)
    {
        Console.WriteLine("frame " + Time.frameCount + " server: " + move + " of " + charid + " result " + result);
        int index = result == 1 ? succIndex : failIndex;
        ShootSolution solution = ShootCurveManager.Instance.GetSolution(index / 100);
        ShootData curve = result == 1 ? solution.succShootList[index % 100] : solution.failShootList[index % 100];
        mCurve = "sector " + index / 100 + (result == 1 ? " success " : " fail ") + index % 100 + " (" + curve.mFlyTime + " s to " + Show(curve.mFinPos) + ")";
    }

    public void revHeartbeat(ServerHeartbeatToClientCmd cmd)
    {
        mHeartbeats++;
    }

    public void revScore(TeamScoreInfoCmd cmd)
    {
        foreach (StructTeamScore team in cmd.infos)
            Console.WriteLine("frame " + Time.frameCount + " score: team " + team.team + " " + team.score);
        mScored = true;
    }

    /// <summary>
    /// Plays the script; false if the match does not come to PLAY with the ball in my hands.
    /// </summary>
    public bool Play(float dt, int maxFrames)
    {
        if (!Await(() => CGameRoot.CurState == EStateType.Match && MyChar != null && MyChar.mAvatar != null, dt, maxFrames))
            return false;
        foreach (Character c in SingletonO<CharManager>.Instance.getListCharacters())
            Console.WriteLine("frame " + Time.frameCount + " name plate of " + c.mID + ": " + string.Join(", ", GameObject.Find("CharUIRoot" + c.mName).GetComponentsInChildren<UIWidget>().Select(w => w.name + " " + (w is UILabel ? ((UILabel)w).text : ((UISprite)w).spriteName))));
        SwitchState(PBSceneState.PBSCENE_STATE_START_MOVIE, MovieType.MOVIE_TYPE_BEGINGAME1);
        Await(() => CurCamera == FSCamera.FSCameraType.CAMERABEGINSHOW, dt, maxFrames);
        Await(() => CurCamera == FSCamera.FSCameraType.CAMERAFOLLOW, dt, maxFrames);
        Send(SceneUserParam.SWITCH_SCENE_STATE, new SwitchSceneState { state = PBSceneState.PBSCENE_STATE_3SECOND });
        Await(() => MatchSys.Instance.matchSceneState == PBSceneState.PBSCENE_STATE_3SECOND, dt, maxFrames);
        Step(dt, 90, null);
        Send(SceneUserParam.SWITCH_SCENE_STATE, new SwitchSceneState { state = PBSceneState.PBSCENE_STATE_PLAY });
        Send(SceneUserParam.CHANGE_BALL_POSSESSION_CMD, new ChangeBallPossessionCmd { attackteam = 1, canscore = true });
        Send(SceneUserParam.BALL_STATE_CHANGE_CMD, new BallStateChangeCmd { charid = Me, ballpos = new MsgPos(), ballspeed = new MsgPos() });
        Send(SceneUserParam.SERVER_HEARTBEAT_TO_CLIENT_CMD, new ServerHeartbeatToClientCmd());
        if (!Await(() => MatchSys.Instance.matchSceneState == PBSceneState.PBSCENE_STATE_PLAY && SingletonO<BasketBall>.Instance.HasBall(Me), dt, maxFrames))
            return false;
        if (Lesson != GuideType.None)
        {
            PlayLesson(dt, maxFrames);
        }
        else
        {
            Block();
            Step(dt, 30, KeyCodeType.KEYCODE_UP);
            Step(dt, 10, null);
            Step(dt, 20, KeyCodeType.KEYCODE_D);
        }
        Score(2, dt, maxFrames);
        Send(SceneUserParam.SWITCH_SCENE_STATE, new SwitchSceneState { state = PBSceneState.PBSCENE_STATE_MOVIE });
        Step(dt, 150, null);
        Dunk(dt, maxFrames);
        Cameras(dt, maxFrames);
        Console.WriteLine("heartbeats received: " + mHeartbeats);
        return true;
    }

    /// <summary>
    /// The rival blocks the ball in my hands, which then comes back to me.
    /// </summary>
    private void Block()
    {
        Vector3 rival = new Vector3(4f, 0f, 8f);
        Console.WriteLine("frame " + Time.frameCount + " server: block of " + Rival);
        Send(SceneUserParam.BLOCK_ANIM_CMD, new BlockAnimCmd { charid = Rival, blocktype = (int)CharSkillTypeEnum.BlockNormalVictory, IsUseBallLoc = true, blockpos = MatchTinyUtil.SendMsgPos(SingletonO<BasketBall>.Instance.GetPos()), targetPos = MatchTinyUtil.SendMsgPos(rival), curPos = MatchTinyUtil.SendMsgPos(rival) });
        Step(1f / 30f, 45, null);
        Send(SceneUserParam.BALL_STATE_CHANGE_CMD, new BallStateChangeCmd { charid = Me, ballpos = new MsgPos(), ballspeed = new MsgPos() });
        Step(1f / 30f, 5, null);
    }

    /// <summary>
    /// Once the ball rests at the end of the scoring curve, the stand-in sends team 1's score and the
    /// ball dropping through the net.
    /// </summary>
    private void Score(int points, float dt, int maxFrames)
    {
        BasketBall ball = SingletonO<BasketBall>.Instance;
        Vector3 end = Vector3.zero;
        mScored = false;
        if (Await(() => ball.eBallState == BALL_STATE.STATE_USEBALL_SHOOT && ball.getShootParam().GetPos(ball.firstCurveTime, ref end) && ball.GetPos() == end, dt, maxFrames))
        {
            Console.WriteLine("frame " + Time.frameCount + " ball: in at " + Show(ball.GetPos()) + ", flew the curve of " + mCurve + ", at most " + mOffCurve.ToString("F3") + " off it");
            TeamScoreInfoCmd score = new TeamScoreInfoCmd { scorer = Me };
            score.infos.Add(new StructTeamScore { team = 1, score = points });
            score.infos.Add(new StructTeamScore { team = 2, score = 0 });
            Send(SceneUserParam.TEAM_SCORE_INFO_CMD, score);
            Send(SceneUserParam.BALL_STATE_CHANGE_CMD, new BallStateChangeCmd { ballpos = MatchTinyUtil.SendMsgPos(ball.GetPos()), ballspeed = MatchTinyUtil.SendMsgPos(new Vector3(0f, -4f, 0f)) });
        }
        Await(() => mScored, dt, maxFrames);
    }

    /// <summary>
    /// Back in PLAY with the ball in my hands, UP runs under the basket and D dunks there; it scores.
    /// </summary>
    private void Dunk(float dt, int maxFrames)
    {
        SwitchState(PBSceneState.PBSCENE_STATE_PLAY, MovieType.MOVIE_TYPE_NONE);
        Send(SceneUserParam.CHANGE_BALL_POSSESSION_CMD, new ChangeBallPossessionCmd { attackteam = 1, canscore = true });
        Send(SceneUserParam.BALL_STATE_CHANGE_CMD, new BallStateChangeCmd { charid = Me, ballpos = new MsgPos(), ballspeed = new MsgPos() });
        Await(() => SingletonO<BasketBall>.Instance.HasBall(Me), dt, maxFrames);
        InputSys.Instance.PressKey(KeyCodeType.KEYCODE_UP);
        Await(() => MyChar.mCharPosState == DirEnum.REGION_GOALUNDER, dt, maxFrames);
        Step(dt, 5, KeyCodeType.KEYCODE_D);
        InputSys.Instance.ReleaseKey(KeyCodeType.KEYCODE_UP);
        Score(4, dt, maxFrames);
    }

    /// <summary>
    /// After the goal: the celebration, the close-up replay, the game over and the MVP show; then
    /// the MVP replay, as the match-over UI starts it, which ends in the match-over panel.
    /// </summary>
    private void Cameras(float dt, int maxFrames)
    {
        SwitchState(PBSceneState.PBSCENE_STATE_MOVIE, MovieType.MOVIE_TYPE_SIGLE_HIGH1);
        Await(() => CurCamera == FSCamera.FSCameraType.CAMERACELEBRATE, dt, maxFrames);
        SwitchState(PBSceneState.PBSCENE_STATE_MOVIE, MovieType.MOVIE_TYPE_FOLLOW);
        Await(() => CurCamera == FSCamera.FSCameraType.CAMERAPLAYBACK, dt, maxFrames);
        Step(dt, 90, null);
        SwitchState(PBSceneState.PBSCENE_STATE_GAMEOVER, MovieType.MOVIE_TYPE_NONE);
        SwitchState(PBSceneState.PBSCENE_STATE_EVALUATION, MovieType.MOVIE_TYPE_NONE);
        Await(() => CurCamera == FSCamera.FSCameraType.CAMERAGAMEOVER, dt, maxFrames);
        Step(dt, 30, null);
        SwitchState(PBSceneState.PBSCENE_STATE_MVP_DISPLAY, MovieType.MOVIE_TYPE_NONE);
        Await(() => CurCamera == FSCamera.FSCameraType.CAMERASHOWMVP, dt, maxFrames);
        Step(dt, 90, null);
        Console.WriteLine("frame " + Time.frameCount + " MVP replay: starts");
        GameSysManager.startMVPReplaying();
        Await(() => !ReplaySys.Instance.isMVPReplaying, dt, maxFrames);
        Console.WriteLine("frame " + Time.frameCount + " MVP replay: " + (ReplaySys.Instance.isMVPReplaying ? "still playing" : "ended"));
    }

    private void SwitchState(PBSceneState state, MovieType movie)
    {
        Send(SceneUserParam.SWITCH_SCENE_STATE, new SwitchSceneState { state = state, movieType = (uint)movie });
    }

    private static FSCamera.FSCameraType CurCamera
    {
        get { return CameraSys.Instance.cameraMgr.CurFSCamera.cameraType; }
    }

    /// <summary>
    /// Starts the lesson as the guide's UI does (guide on, the lesson, then its drill, the AIType of
    /// the same number, in place of the player) and runs until the drill hands the keys back.
    /// </summary>
    private void PlayLesson(float dt, int maxFrames)
    {
        ApplicationHelper.GuideState = true;
        GameSysManager.SetCurrentGuideType((int)Lesson);
        GameSysManager.ChangeAIInputSrc((int)Lesson);
        Console.WriteLine("frame " + Time.frameCount + " guide: lesson " + Lesson + ", drill " + InputSys.Instance.CurAI.GetType().Name);
        if (Await(() => InputSys.Instance.CurAI == null, dt, maxFrames))
            Console.WriteLine("frame " + Time.frameCount + " guide: the drill hands the keys back");
    }

    /// <summary>
    /// The server stand-in answers all that the game has sent and the game takes all that the server
    /// has sent, as in frames that last long enough for each message to come and go.
    /// </summary>
    private void Sync()
    {
        int sent = mServer.Sync();
        SpinWait.SpinUntil(() => { CNetSys.Instance.SysUpdate(); return mTaken == sent; }, 5000);
    }

    /// <summary>
    /// Runs frames, each after a sync with the server stand-in, until done holds or maxFrames pass.
    /// </summary>
    private bool Await(Func<bool> done, float dt, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !done(); i++)
        {
            Sync();
            PlayerLoop.Step(dt);
            Report();
        }
        return done();
    }

    private static Character MyChar
    {
        get { return SingletonO<CharManager>.Instance.getCharacter(Me); }
    }

    private bool Step(float dt, int frames, KeyCodeType? key)
    {
        if (key != null)
            InputSys.Instance.PressKey(key.Value);
        for (int i = 0; i < frames; i++)
        {
            Sync();
            PlayerLoop.Step(dt);
            Report();
        }
        if (key != null)
        {
            InputSys.Instance.ReleaseKey(key.Value);
            Sync();
            PlayerLoop.Step(dt);
            Report();
        }
        return true;
    }

    private static string Show(Vector3 v)
    {
        return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F3}, {1:F3}, {2:F3})", v.x, v.y, v.z);
    }

    private void Report()
    {
        if (MatchSys.Instance.matchSceneState != mSceneState)
        {
            mSceneState = MatchSys.Instance.matchSceneState;
            Console.WriteLine("frame " + Time.frameCount + " scene: " + mSceneState);
        }
        FSCamera.CameraMgr cameras = CameraSys.Instance.cameraMgr;
        if (cameras != null && cameras.CurFSCamera != null && cameras.CurFSCamera.cameraType != mCamera)
        {
            mCamera = cameras.CurFSCamera.cameraType;
            Console.WriteLine("frame " + Time.frameCount + " camera: " + mCamera);
        }
        Character me = MyChar;
        if (me != null && me.mCurState + " " + me.mCurStateType != mMyState)
        {
            mMyState = me.mCurState + " " + me.mCurStateType;
            Console.WriteLine("frame " + Time.frameCount + " me: " + mMyState + " at " + me.mVecPos);
        }
        BALL_STATE ball = SingletonO<BasketBall>.Instance.eBallState;
        PathShootParam shot = ball == BALL_STATE.STATE_USEBALL_SHOOT ? SingletonO<BasketBall>.Instance.getShootParam() : null;
        if (shot != null && shot.mShootData != null)
        {
            // Where the curve has the ball at the horizontal progress the ball has made.
            Vector3 pos = SingletonO<BasketBall>.Instance.GetPos(), from = shot.mSourcePos, to = shot.mShootData.mFinPos, on = Vector3.zero;
            float part = Vector3.Distance(new Vector3(pos.x, 0f, pos.z), new Vector3(from.x, 0f, from.z)) / Vector3.Distance(new Vector3(to.x, 0f, to.z), new Vector3(from.x, 0f, from.z));
            shot.GetPos(Mathf.Clamp01(part) * shot.mShootData.mFlyTime, ref on);
            mOffCurve = Mathf.Max(mOffCurve, Vector3.Distance(pos, on));
        }
        if (ball != mBallState)
        {
            mBallState = ball;
            Console.WriteLine("frame " + Time.frameCount + " ball: " + ball + " held by " + SingletonO<BasketBall>.Instance.mBelongID);
        }
        foreach (Component effect in Resources.FindObjectsOfTypeAll<EffectAutoDestroy>().Concat<Component>(Resources.FindObjectsOfTypeAll<ParticleAndAnimation>()))
        {
            if (!effect.gameObject.activeInHierarchy)
                mEffects.Remove(effect.gameObject);
            else if (mEffects.Add(effect.gameObject))
                Console.WriteLine("frame " + Time.frameCount + " effect: " + effect.name + " at " + Show(effect.transform.position));
        }
        Transform ui = CGameRoot.UIRoot.transform;
        for (int i = 0; i < ui.childCount; i++)
        {
            if (mShown.TryAdd(ui.GetChild(i).name, null))
                Console.WriteLine("frame " + Time.frameCount + " match UI: " + ui.GetChild(i).name);
        }
        foreach (UIWidget widget in ui.GetComponentsInChildren<UIWidget>())
        {
            string name = widget.transform.parent.name + "/" + widget.name, was;
            string shown = widget is UILabel ? ((UILabel)widget).text : widget is UISprite ? ((UISprite)widget).spriteName : null;
            if (!string.IsNullOrEmpty(shown) && (!mShown.TryGetValue(name, out was) || was != shown))
                Console.WriteLine("frame " + Time.frameCount + " match UI: " + name + " " + shown);
            mShown[name] = shown;
        }
    }
}
