using System;
using System.IO;
using System.Reflection;
using FSCamera;
using UnityEngine;
using Xunit;

public class CameraTests : IDisposable
{
    private const float Dt = 0.0625f;
    private readonly string mCache = Path.Combine(Path.GetTempPath(), "CameraTests" + Guid.NewGuid().ToString("N"));
    private readonly TextWriter mConsole = Console.Out;

    public CameraTests()
    {
        PlayerLoop.Reset();
        Application.SetPaths(Path.GetDirectoryName(Application.dataPath), mCache);
        CGameCfg.UrlBasePath = new Uri(Path.Combine(Application.dataPath, "Server")).AbsoluteUri;
        Console.SetOut(TextWriter.Null);
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        UnityEngine.Object.DontDestroyOnLoad(camera);
    }

    public void Dispose()
    {
        Console.SetOut(mConsole);
        Time.timeScale = 1f;
        PlayerLoop.Reset();
        if (Directory.Exists(mCache))
            Directory.Delete(mCache, true);
    }

    private class FreshRoomData : SingletonO<RoomData>
    {
        public static void Reset()
        {
            _instance = null;
        }
    }

    private static void StartMatch()
    {
        FreshRoomData.Reset();
        UnityEngine.Object.DontDestroyOnLoad(new GameObject("UI Root").AddComponent<UIRoot>().gameObject);
        new GameObject("GameRoot").AddComponent<CGameRoot>();
        Assert.True(PlayerLoop.RunUntil(() => CGameRoot.CurState == EStateType.Login, Dt, 3000));
        CGameRoot.SwitchToState(EStateType.Match);
        Assert.True(PlayerLoop.RunUntil(() => CGameRoot.CurState == EStateType.Match, Dt, 3000));
    }

    private static CameraMgr Mgr
    {
        get { return CameraSys.Instance.cameraMgr; }
    }

    [Fact]
    public void FollowCameraKeepsItsOffsetBehindAMovingCharacter()
    {
        StartMatch();
        Transform me = new GameObject("me").transform;
        me.position = new Vector3(8f, 0f, 4f);
        CameraSys.Instance.mMainCharacter = me.gameObject;
        CameraSys.Instance.ResetFollowCamera();

        for (int i = 0; i < 32; i++)
        {
            me.position += new Vector3(CameraSys.Instance.followCameraSpeed * Dt, 0f, 0f);
            PlayerLoop.Step(Dt);
            Assert.True((Camera.main.transform.position - me.position - new Vector3(0f, 4f, -7f)).magnitude < 1e-4f);
        }
        Assert.True(me.position.x > 13f);
        Assert.Equal(FSCameraType.CAMERAFOLLOW, Mgr.CurFSCamera.cameraType);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void BeginShowPathReachesItsEndPointAtItsEndTime()
    {
        Camera camera = Camera.main;
        PathLine path = new PathLine();
        path.PathGameObj = camera.gameObject;
        path.LoadPath("court_startAnimation_1_line");
        path.Reset(camera);
        path.Play(true);
        Vector3 end = new Vector3(2f, 5f, -6f);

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
    public void FadeAndSlowMoveFollowTheirParametersAndEnd()
    {
        StartMatch();
        FadeParm fade = CloseUpCameraDataSys.Instance.CloseUpCameraFadeParms[5];
        FieldInfo alpha = typeof(MatchSys).GetField("mGuiValue", BindingFlags.NonPublic | BindingFlags.Instance);

        SingletonO<CameraFadeController>.Instance.Reset(5);
        SingletonO<CameraFadeController>.Instance.TriggerCameraFadeEnd();
        Assert.True(CameraSys.Instance.GetFadIng());
        PlayerLoop.RunFrames((int)Math.Round(fade.fadeInTimeCloseUpCameraEnd / Dt) + 1, Dt);
        Assert.Equal(1f, (float)alpha.GetValue(MatchSys.Instance));
        float all = fade.fadeInTimeCloseUpCameraEnd + fade.fadeStateTimeCloseUpCameraEnd + fade.fadeOutTimeCloseUpCameraEnd;
        PlayerLoop.RunFrames((int)(all / Dt), Dt);
        Assert.False(CameraSys.Instance.GetFadIng());
        Assert.Equal(0f, (float)alpha.GetValue(MatchSys.Instance));

        CameraSlowMoveController slow = SingletonO<CameraSlowMoveController>.Instance;
        slow.Reset(5);
        Assert.Equal(slow.mCameraSlowMoveParm.CubeMoveSpd, slow.CubeMoveUpdate());
        CameraTimeController time = SingletonO<CameraTimeController>.Instance;
        ComponentPlayBack.SendSeverTimeWithoutTimeScaleChange = 2f;
        time.Reset(5);
        time.SendCorrectMovieTime();
        for (int i = 0; i < time.PlayBackWholeAnimationDuration / 2f / Dt; i++)
        {
            PlayerLoop.Step(Dt);
            time.Update();
        }
        Assert.Equal(CloseUpCameraDataSys.Instance.CloseUpCameraAnimationCurves[5].Evaluate(time.CurAmount), Time.timeScale, 3);
        Assert.True(Time.timeScale < 1f);
        time.Clear();
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void SwitchingToTheBeginShowAndBackResetsTheFollowCamera()
    {
        StartMatch();
        Transform me = new GameObject("me").transform;
        CameraSys.Instance.mMainCharacter = me.gameObject;
        CameraSys.Instance.ResetFollowCamera();
        CameraSys.Instance.FollowCameraChangeToDunk();
        PlayerLoop.Step(Dt);
        Assert.True((Camera.main.transform.position - new Vector3(0f, 4f, -7f)).magnitude > 1f);

        MatchSys.Instance.SwitchToSceneState(new Cmd.SwitchSceneState { state = Cmd.PBSceneState.PBSCENE_STATE_START_MOVIE, movieType = 1 });
        Assert.Equal(FSCameraType.CAMERABEGINSHOW, Mgr.CurFSCamera.cameraType);
        PlayerLoop.RunFrames(24, Dt);
        Assert.Equal(FSCameraType.CAMERABEGINSHOW, Mgr.CurFSCamera.cameraType);
        Assert.True((Camera.main.transform.position - new Vector3(8f, 4f, -9f)).magnitude < 1e-3f);

        CameraSys.Instance.ResetFollowCamera();
        Assert.Equal(FSCameraType.CAMERAFOLLOW, Mgr.CurFSCamera.cameraType);
        Assert.True((Camera.main.transform.position - new Vector3(0f, 4f, -7f)).magnitude < 1e-4f);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
