/*
 * Checks the camera system of a match by driving the player loop frame by frame. It covers the
 * follow camera's offset behind a moving character, a begin-show path reaching its end, the
 * close-up fade, playback slow motion, and the start and overtime entrance movies. Every test but
 * the path test starts a two-player match through StartMatch. They switch the scene state either
 * by calling MatchSys directly or by sending the server's message, then step frames of Dt and
 * check the camera type, the camera position and Time values. Most tests end by asserting that no
 * exception was caught during the frames.
 */
using System;
using System.Reflection;
using FSCamera;
using UnityEngine;
using Xunit;

public class CameraTests : GameTest
{
    /// <summary>
    /// A sixteenth of a second is exact in binary, so frame counts turn into times without
    /// rounding: 16 steps are exactly 1 s and 48 are exactly 3 s. It hides the Dt of GameTest
    /// inside this class.
    /// </summary>
    private new const float Dt = 0.0625f;

    /// <summary>
    /// The game in Match with me (10001) and a rival, who wait for the scene state PLAY; the server
    /// stand-in answers nothing the game sends.
    /// </summary>
    private Character StartMatch()
    {
        mServer.Answer = payload => null;
        StartMatch(Player(Me, 1, new Vector3(8f, 0f, 4f)), Player(Rival, 2, new Vector3(8f, 0f, 8f)));
        return Char(Me);
    }

    private static CameraMgr Mgr
    {
        get { return CameraSys.Instance.cameraMgr; }
    }

    [Fact]
    public void FollowCameraKeepsItsOffsetBehindAMovingCharacter()
    {
        Transform me = StartMatch().mAvatarObj.transform;
        CameraSys.Instance.ResetFollowCamera();
        MatchSys.Instance.SwitchToSceneState(new Cmd.SwitchSceneState { state = Cmd.PBSceneState.PBSCENE_STATE_PLAY });
        Vector3 start = me.position;
        InputSys.Instance.PressKey(KeyCodeType.KEYCODE_RIGHT);

        for (int i = 0; i < 30; i++)
        {
            // The cameras update before the characters move in a frame, so the camera is placed
            // from where my character stood when the frame began.
            Vector3 stood = me.position;
            PlayerLoop.Step(Dt);
            // On every frame the camera must sit 4 units above and 7 units behind (negative z)
            // that start-of-frame position, to within 1e-3.
            Assert.True((Camera.main.transform.position - stood - new Vector3(0f, 4f, -7f)).magnitude < 1e-3f);
        }
        // 30 frames of Dt are 1.875 s, so moving more than 3 units needs an average speed above
        // 1.6 units per second; this shows the offset checks above ran against a character that
        // really moved.
        Assert.True((me.position - start).magnitude > 3f);
        Assert.Equal(FSCameraType.CAMERAFOLLOW, Mgr.CurFSCamera.cameraType);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void BeginShowPathReachesItsEndPointAtItsEndTime()
    {
        Camera camera = new GameObject("Camera").AddComponent<Camera>();
        PathLine path = new PathLine();
        path.PathGameObj = camera.gameObject;
        path.LoadPath("court_startAnimation_1_line");
        path.Reset(camera);
        path.Play(true);
        Vector3 end = new Vector3(2f, 5f, -6f);

        // 47 frames are 2.9375 s, one frame short of the 3 s AllTime checked below, so the path
        // must still be running and away from its end point; the 48th frame reaches exactly 3 s
        // and must finish it there.
        for (int i = 0; i < 47; i++)
        {
            PlayerLoop.Step(Dt);
            path.UpdateLogic();
        }
        Assert.Equal(PathController.RunningState.Running, path.aRunningState);
        Assert.True((camera.transform.position - end).magnitude > 0.1f);
        PlayerLoop.Step(Dt);
        path.UpdateLogic();

        Assert.Equal(3f, path.AllTime);
        Assert.Equal(PathController.RunningState.Finish, path.aRunningState);
        Assert.True((camera.transform.position - end).magnitude < 1e-4f);
    }

    [Fact]
    public void CloseUpFadeRisesHoldsAndFallsAsItsParametersSay()
    {
        StartMatch();
        FadeParm fade = CloseUpCameraDataSys.Instance.CloseUpCameraFadeParms[5];
        // mGuiValue is private, so it is read through reflection; the test treats it as the fade's
        // alpha, expecting 1 once the rise is over and 0 after the fall.
        FieldInfo alpha = typeof(MatchSys).GetField("mGuiValue", BindingFlags.NonPublic | BindingFlags.Instance);

        SingletonO<CameraFadeController>.Instance.Reset(5);
        SingletonO<CameraFadeController>.Instance.TriggerCameraFadeEnd();
        Assert.True(CameraSys.Instance.GetFadIng());
        // Rounding the fade-in time to whole frames and adding one makes sure the rise has ended;
        // for example, a 0.5 s fade-in gives 8 + 1 = 9 frames.
        PlayerLoop.RunFrames((int)Math.Round(fade.fadeInTimeCloseUpCameraEnd / Dt) + 1, Dt);
        Assert.Equal(1f, (float)alpha.GetValue(MatchSys.Instance));
        float all = fade.fadeInTimeCloseUpCameraEnd + fade.fadeStateTimeCloseUpCameraEnd + fade.fadeOutTimeCloseUpCameraEnd;
        // The cast truncates, but together with the frames already run this covers more than the
        // whole rise, hold and fall measured from the trigger.
        PlayerLoop.RunFrames((int)(all / Dt), Dt);
        Assert.False(CameraSys.Instance.GetFadIng());
        Assert.Equal(0f, (float)alpha.GetValue(MatchSys.Instance));

        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void PlaybackSlowsTimeAsItsCurveSaysAndLeavingTheMovieFollowsAgain()
    {
        Transform me = StartMatch().mAvatarObj.transform;
        CameraSys.Instance.ResetFollowCamera();
        CameraSys.Instance.FollowCameraChangeToDunk();
        PlayerLoop.Step(Dt);
        // One frame after the switch to the dunk camera, the camera must be more than 1 unit off
        // the usual (0, 4, -7) offset, so the check after leaving the movie proves that the offset
        // is restored.
        Assert.True((Camera.main.transform.position - me.position - new Vector3(0f, 4f, -7f)).magnitude > 1f);

        MatchSys.Instance.SwitchToSceneState(new Cmd.SwitchSceneState { state = Cmd.PBSceneState.PBSCENE_STATE_MOVIE });
        MatchSys.CurMovieType = Cmd.MovieType.MOVIE_TYPE_FOLLOW;
        SingletonO<CharManager>.Instance.goalInPlayer = Me;
        ComponentPlayBack.SendSeverTimeWithoutTimeScaleChange = 2f;
        CEventMgr.Instance.TriggerEvent(new CGameEvent((int)CGameEvent.CGameEventId.EVT_PLAYBACK));
        Assert.Equal(FSCameraType.CAMERAPLAYBACK, Mgr.CurFSCamera.cameraType);
        CameraTimeController time = SingletonO<CameraTimeController>.Instance;
        // This runs half of the playback animation; Time.timeScale must then match the curve at
        // the controller's current amount to three decimal places and be below 0.5.
        PlayerLoop.RunFrames((int)(time.PlayBackWholeAnimationDuration / 2f / Dt), Dt);
        Assert.Equal(time.PlayBackWholeCurve.Evaluate(time.CurAmount), Time.timeScale, 3);
        Assert.True(Time.timeScale < 0.5f);
        Assert.Equal(CloseUpCameraDataSys.Instance.CloseUpCameraSlowMoveParm[5], SingletonO<CameraSlowMoveController>.Instance.mCameraSlowMoveParm);

        // Leaving the movie for PLAY must undo the playback at once, with no frame stepped: time
        // scale back to 1, duration cleared and camera on the follow offset.
        MatchSys.Instance.SwitchToSceneState(new Cmd.SwitchSceneState { state = Cmd.PBSceneState.PBSCENE_STATE_PLAY });
        Assert.Equal(FSCameraType.CAMERAFOLLOW, Mgr.CurFSCamera.cameraType);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0f, time.PlayBackWholeAnimationDuration);
        Assert.True((Camera.main.transform.position - me.position - new Vector3(0f, 4f, -7f)).magnitude < 1e-3f);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void StartMovieFliesTheBeginShowAndThenFollows()
    {
        Transform me = StartMatch().mAvatarObj.transform;
        MatchSys.Instance.SwitchToSceneState(new Cmd.SwitchSceneState { state = Cmd.PBSceneState.PBSCENE_STATE_START_MOVIE, movieType = 1 });
        Assert.Equal(FSCameraType.CAMERABEGINSHOW, Mgr.CurFSCamera.cameraType);
        // 24 frames are 1.5 s into the begin show.
        PlayerLoop.RunFrames(24, Dt);
        Assert.True((Camera.main.transform.position - new Vector3(8f, 4f, -9f)).magnitude < 1e-3f);

        // The follow camera must come back within a limit of 200 frames of Dt (12.5 s), after
        // which it must sit on its usual offset.
        Assert.True(PlayerLoop.RunUntil(() => Mgr.CurFSCamera.cameraType == FSCameraType.CAMERAFOLLOW, Dt, 200));
        Assert.True((Camera.main.transform.position - me.position - new Vector3(0f, 4f, -7f)).magnitude < 1e-3f);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    /// <summary>
    /// The start movie 2 from the server casts on each player the entrance drawn for it, and its avatar
    /// plays that magic; the camera then follows.
    /// </summary>
    [Fact]
    public void StartMovieTwoPlaysEachPlayersEntrance()
    {
        StartMatch();
        // Unlike the tests above, the state switch arrives as the server's SWITCH_SCENE_STATE
        // message rather than as a direct call on MatchSys, and Await then checks that both
        // players reach STATE_CELEBRATE.
        Send(Cmd.SceneUserParam.SWITCH_SCENE_STATE, new Cmd.SwitchSceneState { state = Cmd.PBSceneState.PBSCENE_STATE_START_MOVIE, movieType = 2 });
        Character[] players = { Char(Me), Char(Rival) };
        Assert.True(Await(() => Array.TrueForAll(players, c => c.mCurState == Cmd.CHARACTER_STATE.STATE_CELEBRATE)));
        foreach (Character c in players)
        {
            // Each player's state type must name an entrance and have a Table_SkillAnimation row,
            // and its avatar must be playing the magic that the row's aniName loads.
            Assert.StartsWith("Enter", c.mCurStateType.ToString());
            SkillAnimationBase row = TableMgrSys.Instance.GetSkillAnimationBase((int)c.mCurStateType);
            Assert.True(row != null, c.mCurStateType + " has no Table_SkillAnimation row");
            Assert.Equal(MagicFileSys.Instance.GetMagic(row.aniName).getCurStateName(), c.mAvatar.GetMagicCurName());
        }
        Assert.True(PlayerLoop.RunUntil(() => Mgr.CurFSCamera.cameraType == FSCameraType.CAMERAFOLLOW, Dt, 400));
    }

    /// <summary>
    /// The overtime entrance ends for the home team too: the camera follows again.
    /// </summary>
    [Fact]
    public void OvertimeEntranceOfTheHomeTeamEndsAndFollows()
    {
        StartMatch();
        Send(Cmd.SceneUserParam.SWITCH_SCENE_STATE, new Cmd.SwitchSceneState { state = Cmd.PBSceneState.PBSCENE_STATE_ADDITION, movieType = (uint)Cmd.MovieType.MOVIE_TYPE_ADDTION1 });
        Assert.True(Await(() => Mgr.CurFSCamera.cameraType == FSCameraType.CAMERABEGINSHOW));
        Assert.Equal(1, SingletonO<CharManager>.Instance.mMyTeamID);
        Assert.True(PlayerLoop.RunUntil(() => Mgr.CurFSCamera.cameraType == FSCameraType.CAMERAFOLLOW, Dt, 400));
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
