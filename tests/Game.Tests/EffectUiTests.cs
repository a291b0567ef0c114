using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cmd;
using UnityEngine;
using Xunit;

public class EffectUiTests : IDisposable
{
    private readonly string mUrlBasePath = CGameCfg.UrlBasePath;

    public EffectUiTests()
    {
        PlayerLoop.Reset();
        ForgetLua();
        Application.SetPaths(Path.GetDirectoryName(Application.dataPath), Path.Combine(Path.GetTempPath(), "EffectUiTests"));
    }

    public void Dispose()
    {
        PlayerLoop.Reset();
        ForgetLua();
        CharMatchDatas.Clear();
        CharMatchDatas.mCurrentRoomType = RoomType.ROOM_LOBBY;
        CGameCfg.UrlBasePath = mUrlBasePath;
    }

    /// <summary>The data singletons keep the Lua functions of the game that made them.</summary>
    private static void ForgetLua()
    {
        UserData.Instance.Dispose();
        RoomData.Instance.Dispose();
        SkillData.Instance.Dispose();
        CoachData.Instance.Dispose();
        PreviewSkillData.Instance.Dispose();
    }

    /// <summary>The game root with its systems, kept from switching states.</summary>
    private static void StartGameRoot()
    {
        new GameObject("GameRoot").AddComponent<CGameRoot>().enabled = false;
    }

    [Fact]
    public void AnEffectGoesBackToThePoolWhenItEndsAndTheNextOfItsNameReusesIt()
    {
        StartGameRoot();
        GameObject once = EffectSys.Instance.PlayEffect("Effect/MatchEffect/Block_a_Shot", null, new Vector3(1f, 2f, 3f));
        PlayerLoop.RunFrames(10, 0.05f);
        Assert.True(once.activeInHierarchy);
        PlayerLoop.RunFrames(20, 0.05f);
        Assert.False(once.activeSelf);

        GameObject loop = EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/Block_a_Shot");
        Assert.Same(once, loop);
        Assert.True(loop.activeInHierarchy);
        PlayerLoop.RunFrames(40, 0.05f);
        Assert.True(loop.activeSelf);

        EffectSys.Instance.DestroyEffect(loop);
        Assert.False(loop.activeSelf);
        Assert.Same(loop, EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/Block_a_Shot"));
        Assert.NotSame(loop, EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/Block_a_Shot"));
        Assert.Empty(PlayerLoop.Exceptions);
    }

    private static MapUserData Player(ulong charid, string name, uint teamid)
    {
        MapUserData user = new MapUserData { charid = charid, name = name, roleid = 1001, skin_tone = 1, level = 1, profession = 1, teamid = teamid };
        user.costumeid.Add(1);
        user.pos = MatchTinyUtil.SendMsgPos(new Vector3(8f, 0f, 4f + teamid));
        return user;
    }

    [Fact]
    public void MatchTipsShowsTheScorerAfterAGoal()
    {
        CGameCfg.UrlBasePath = new Uri(Path.Combine(Application.dataPath, "Server")).AbsoluteUri;
        CharMatchDatas.mCurrentRoomType = RoomType.ROOM_PVP;
        CharMatchDatas.AddAllCharMatchDatas(new List<MapUserData> { Player(10001, "Player", 1), Player(20001, "Rival", 2) });
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        GameObject uiRoot = new GameObject("UI Root");
        uiRoot.AddComponent<UIRoot>();
        UnityEngine.Object.DontDestroyOnLoad(camera);
        UnityEngine.Object.DontDestroyOnLoad(uiRoot);
        new GameObject("GameRoot").AddComponent<CGameRoot>();
        Assert.True(PlayerLoop.RunUntil(() => CGameRoot.CurState == EStateType.Login, 0.05f, 3000));
        CGameRoot.SwitchToState(EStateType.Match);
        Assert.True(PlayerLoop.RunUntil(() => CGameRoot.CurState == EStateType.Match, 0.05f, 3000));

        CharManager.Instance.goalInPlayer = 10001;
        MatchSys.Instance.SwitchToSceneState(new SwitchSceneState { state = PBSceneState.PBSCENE_STATE_MOVIE, movieType = (uint)MovieType.MOVIE_TYPE_SIGLE_HIGH1 });
        PlayerLoop.RunFrames(30, 0.05f);
        Transform score = uiRoot.GetComponentsInChildren<Transform>().First(t => t.name.StartsWith("ScoreTextBg"));
        Assert.Equal("Player", score.FindChild("NameLabel").GetComponent<UILabel>().text);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void TheLoopScrollViewReusesItsFiveWidgetsForTwentyItems()
    {
        GameObject view = new GameObject("List");
        for (int i = 0; i < 5; i++)
        {
            GameObject item = new GameObject("Item" + i);
            item.AddComponent<UILabel>();
            item.transform.parent = view.transform;
            item.transform.localPosition = new Vector3(0f, -100f * i, 0f);
        }
        LoopScrollView_ZX list = view.AddComponent<LoopScrollView_ZX>();
        list.Init(false, false, false, 1f);
        list.SetDelegate((item, index) => item.GetComponent<UILabel>().text = index.ToString(), null, null);
        list.SetItemDataLength(20);
        Assert.Equal(new[] { "0", "1", "2", "3", "4" }, list.GetItemList().Select(w => ((UILabel)w).text));

        Transform top = list.GetChild(0);
        list.DOWNSimulation();
        list.DOWNSimulation();
        Assert.Equal(new[] { "2", "3", "4", "5", "6" }, list.GetItemList().Select(w => ((UILabel)w).text));
        Assert.Equal(5, list.GetItemList().Count);
        Assert.Same(top, list.GetChild(3));
        Assert.Equal(-500f, top.localPosition.y);
    }

    [Fact]
    public void TheDirtyWordFilterStarsAListedWordAndLeavesACleanStringAlone()
    {
        Assert.True(GameSysManager.CheckIfHasDirtyWord("you IDIOT!"));
        Assert.Equal("you *****!", GameSysManager.ReplaceDirtyWord("you IDIOT!"));
        Assert.False(GameSysManager.CheckIfHasDirtyWord("nice pass"));
        Assert.Equal("nice pass", GameSysManager.ReplaceDirtyWord("nice pass"));
    }

    [Fact]
    public void BeginRecordGivesNoRecordWithoutTheVoiceSystemAndAnIdWithIt()
    {
        Assert.Equal(0, YunvaManager.BeginRecord());
        StartGameRoot();
        long record = YunvaManager.BeginRecord();
        Assert.NotEqual(0, record);
        YunvaManager.EndRecord();
        Assert.NotEqual(record, YunvaManager.BeginRecord(1, 2, 3));
    }
}
