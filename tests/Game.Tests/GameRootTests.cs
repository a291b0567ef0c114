using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameRootTests : IDisposable
{
    private readonly StringWriter mLog = new StringWriter();
    private readonly TextWriter mConsole = Console.Out;
    private readonly List<string> mChanges = new List<string>();

    public GameRootTests()
    {
        PlayerLoop.Reset();
        CGameRoot.OnPostStateChange += OnChange;
        Console.SetOut(mLog);
    }

    public void Dispose()
    {
        Console.SetOut(mConsole);
        CGameRoot.OnPostStateChange -= OnChange;
        PlayerLoop.Reset();
    }

    private void OnChange(EStateType newState, EStateType oldState)
    {
        mChanges.Add(oldState + ">" + newState);
    }

    private string[] LogLines(string prefix)
    {
        return mLog.ToString().Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith(prefix)).ToArray();
    }

    [Fact]
    public void PreLoadSystemsAreLeftOnSwitchToLogin()
    {
        new GameObject("GameRoot").AddComponent<CGameRoot>();
        Assert.True(PlayerLoop.RunUntil(() => mChanges.Count == 1, 0.05f, 200));
        string[] entered = LogLines("SysEnter ").Select(l => l.Substring(9).Replace(" in PreLoad", "")).ToArray();

        CGameRoot.SwitchToState(EStateType.Login);
        Assert.Equal(EStateType.Login, CGameRoot.NewState);
        Assert.Equal(EStateType.PreLoad, CGameRoot.CurState);
        Assert.True(PlayerLoop.RunUntil(() => CGameRoot.CurState == EStateType.Login, 0.05f, 200));

        Assert.Equal(new[] { "PreLoad>PreLoad", "PreLoad>Login" }, mChanges);
        Assert.Equal(entered, LogLines("SysLeave ").Select(l => l.Substring(9)).ToArray());
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
