/*
 * Checks which systems each game state brings up and in what order, by reading the 'SysEnter' and
 * 'SysLeave' lines the game writes to the console, which the base class sends to mLog. TakeLog
 * empties the log each time, so every check sees only the lines since the previous one. Switch
 * pairs a state change with those checks.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameRootTests : GameTest
{
    /// <summary>The systems logged as entering and as leaving since the last call.</summary>
    private string[][] TakeLog()
    {
        // Trim drops a trailing '\r', so the prefix test and the split on spaces work on each
        // line.
        string[] lines = mLog.ToString().Split('\n').Select(l => l.Trim()).ToArray();
        mLog.GetStringBuilder().Clear();
        string[] entered = lines.Where(l => l.StartsWith("SysEnter ")).Select(l => l.Split(' ')[1]).ToArray();
        string[] left = lines.Where(l => l.StartsWith("SysLeave ")).Select(l => l.Split(' ')[1]).ToArray();
        return new[] { entered, left };
    }

    /// <summary>Switches to the state: the last state's systems leave in reverse order, then these enter.</summary>
    private void Switch(EStateType state, string[] left, string[] entered)
    {
        CGameRoot.SwitchToState(state);
        Assert.True(Reach(state));
        string[][] log = TakeLog();
        Assert.Equal(left.Reverse(), log[1]);
        Assert.Equal(entered, log[0]);
    }

    [Fact]
    public void StatesRunFromPreLoadThroughLoginAndInitialToMatch()
    {
        string[] preLoad = { "CNetSys", "CSluaSys", "CResourceSys", "CPreLoadSys" };
        string[] login = { "CNetSys", "CSluaSys", "CameraSys", "CSceneLoadSys", "SoundSys" };
        string[] initial = login.Concat(new[] { "MagicFileSys", "EffectSys", "ShowSkillSys", "ShootCurveManager" }).ToArray();
        string[] match = { "CNetSys", "CSluaSys", "CameraSys", "CSceneLoadSys", "SoundSys", "MagicFileSys", "EffectSys",
            "CloseUpCameraDataSys", "MVPCameraDataSys", "EntranceCameraDataSys", "InputSys", "JoystickSys",
            "ShootCurveManager", "ShootCurveNewbie", "MatchSys", "ReplaySys", "GuideSys" };

        StartGame();
        string[][] log = TakeLog();
        // Systems shared by two states, such as CNetSys and CSluaSys, still leave and enter again.
        // The entry log holds them twice, and the leave log holds all four preload systems.
        Assert.Equal(preLoad.Concat(login), log[0]);
        Assert.Equal(preLoad.Reverse(), log[1]);
        Assert.Equal("EmptyScence", Application.loadedLevelName);

        Switch(EStateType.Initial, login, initial);
        Assert.Equal("train", Application.loadedLevelName);
        Switch(EStateType.Match, initial, match);
        Assert.NotNull(GameObject.Find("Frame"));
        Switch(EStateType.Initial, match, initial);
        Assert.Equal("train", Application.loadedLevelName);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void ForcedUpdateStopsBeforeLogin()
    {
        string served = Path.Combine(mCache, "Server");
        Directory.CreateDirectory(served);
        // The channel file is copied into the test's cache with its forced-update app version
        // raised from 1 to 99. The base URL then points there instead of Assets/Server.
        File.WriteAllText(Path.Combine(served, "ChannelConfig.xml"), File.ReadAllText(Path.Combine(Application.dataPath, "Server", "ChannelConfig.xml"))
            .Replace("ForceUpdateAppVer=\"1\"", "ForceUpdateAppVer=\"99\""));
        CGameCfg.UrlBasePath = new Uri(served).AbsoluteUri;

        new GameObject("GameRoot").AddComponent<CGameRoot>();
        // 600 frames of 0.05 s give the game 30 s. It must stay in PreLoad and never enter a Login
        // system such as CSceneLoadSys.
        PlayerLoop.RunFrames(600, 0.05f);

        Assert.True(ApplicationHelper.IsForceUpdate);
        Assert.Equal("http://127.0.0.1/update", ApplicationHelper.ForceUpdateUrl);
        Assert.Equal(EStateType.PreLoad, CGameRoot.NewState);
        Assert.DoesNotContain("CSceneLoadSys", TakeLog()[0]);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
