using System;
using System.Collections.Generic;
using System.IO;
using SimpleAI;
using UnityEngine;
using Xunit;

public class GuideTests : IDisposable
{
    private readonly string mCache = Path.Combine(Path.GetTempPath(), "GuideTests" + Guid.NewGuid().ToString("N"));

    public GuideTests()
    {
        PlayerLoop.Reset();
        Application.SetPaths(Path.GetDirectoryName(Application.dataPath), mCache);
        CGameCfg.UrlBasePath = new Uri(Path.Combine(Application.dataPath, "Server")).AbsoluteUri;
        UserData.Instance.Dispose();
    }

    public void Dispose()
    {
        CharManager.Instance.Clear();
        CharManager.Instance.mMyCharID = 0;
        UserData.Instance.Dispose();
        PlayerLoop.Reset();
        if (Directory.Exists(mCache))
            Directory.Delete(mCache, true);
    }

    private static void StartGame()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        UnityEngine.Object.DontDestroyOnLoad(camera);
        UnityEngine.Object.DontDestroyOnLoad(new GameObject("UI Root").AddComponent<UIRoot>().gameObject);
        new GameObject("GameRoot").AddComponent<CGameRoot>();
    }

    [Fact]
    public void EachDrillTypeBuildsItsOwnDrill()
    {
        StartGame();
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
    public void BasicRuleOddsCellsGiveTheDunkOddsOfTheSection()
    {
        StartGame();
        Assert.True(PlayerLoop.RunUntil(() => CGameRoot.CurState == EStateType.Login, 0.05f, 3000));
        BridgeNewbieData section = new BridgeNewbieData();

        section.LoadNewSectionData(1);

        Assert.Equal(new Dictionary<int, float> { { 1, 30f }, { 2, 70f } }, section.GetDunkProb(DunkDisType.GoalUnder));
        Assert.Equal(new Dictionary<int, float> { { 0, 0f } }, section.GetDunkProb(DunkDisType.Close));
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
