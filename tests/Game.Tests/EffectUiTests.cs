/*
 * Checks effect pooling, the match tip UI, the looping scroll list, the word filter and voice
 * records. Tests that need the game's systems first build a disabled game root. Frames run through
 * PlayerLoop at fixed steps, so elapsed time is the step count times the step length.
 */
using System;
using System.IO;
using System.Linq;
using Cmd;
using UnityEngine;
using Xunit;

public class EffectUiTests : GameTest
{
    /// <summary>The game root with its systems, kept from switching states.</summary>
    private static void StartGameRoot()
    {
        // Setting enabled off right after AddComponent keeps the root's per-frame update out of
        // the frames the test runs later.
        new GameObject("GameRoot").AddComponent<CGameRoot>().enabled = false;
    }

    [Fact]
    public void AnEffectGoesBackToThePoolWhenItEndsAndTheNextOfItsNameReusesIt()
    {
        StartGameRoot();
        // The first 10 frames of 0.05 s (0.5 s) leave the one-shot effect playing. By 1.5 s it has
        // ended and is only deactivated, not destroyed.
        GameObject once = EffectSys.Instance.PlayEffect("Effect/MatchEffect/Block_a_Shot", null, new Vector3(1f, 2f, 3f));
        PlayerLoop.RunFrames(10, 0.05f);
        Assert.True(once.activeInHierarchy);
        PlayerLoop.RunFrames(20, 0.05f);
        Assert.False(once.activeSelf);

        // A loop of the same name reuses that pooled object and stays active through 2 s more,
        // longer than the one-shot lasted.
        GameObject loop = EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/Block_a_Shot");
        Assert.Same(once, loop);
        Assert.True(loop.activeInHierarchy);
        PlayerLoop.RunFrames(40, 0.05f);
        Assert.True(loop.activeSelf);

        // DestroyEffect returns the loop to the pool, so the next request gets it back. A second
        // request while that object is active again needs a new instance.
        EffectSys.Instance.DestroyEffect(loop);
        Assert.False(loop.activeSelf);
        Assert.Same(loop, EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/Block_a_Shot"));
        Assert.NotSame(loop, EffectSys.Instance.PlayEffectLoop("Effect/MatchEffect/Block_a_Shot"));
        Assert.Null(EffectSys.Instance.PlayEffect("Effect/MatchEffect/No_Such_Effect"));
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void MatchTipsShowsTheCountdownOnItsBackgroundAndTheScorerAfterAGoal()
    {
        mServer.Answer = payload => null;
        StartMatch(Player(Me, 1, new Vector3(8f, 0f, 5f)), Player(Rival, 2, new Vector3(8f, 0f, 6f)));
        MatchSys.Instance.SwitchToSceneState(new SwitchSceneState { state = PBSceneState.PBSCENE_STATE_JUMPBALL });
        PlayerLoop.RunFrames(30, 0.05f);
        UITexture banner = CGameRoot.UIRoot.GetComponentsInChildren<UITexture>().First(t => t.name == "MatchTextSpriteBg");
        Assert.Equal("match_text_bg_7", banner.mainTexture.name);

        // The scorer is set directly so the goal movie's tip has someone to name. Player names
        // each user 'P' plus its id, so 10001 gives 'P10001'.
        CharManager.Instance.goalInPlayer = Me;
        MatchSys.Instance.SwitchToSceneState(new SwitchSceneState { state = PBSceneState.PBSCENE_STATE_MOVIE, movieType = (uint)MovieType.MOVIE_TYPE_SIGLE_HIGH1 });
        PlayerLoop.RunFrames(30, 0.05f);
        Transform score = CGameRoot.UIRoot.GetComponentsInChildren<Transform>().First(t => t.name.StartsWith("ScoreTextBg"));
        Assert.Equal("P" + Me, score.FindChild("NameLabel").GetComponent<UILabel>().text);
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

        // Each DOWNSimulation moves the top widget one row below the last and gives it the next
        // index. Item0 lands at -500 showing 5, and Item1 goes below it showing 6. So the old top
        // is fourth in the list's order, and five widgets still serve all twenty items.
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
        // Matching ignores case: 'IDIOT' becomes five asterisks, one per letter, and the '!' is
        // kept.
        Assert.True(GameSysManager.CheckIfHasDirtyWord("you IDIOT!"));
        Assert.Equal("you *****!", GameSysManager.ReplaceDirtyWord("you IDIOT!"));
        Assert.False(GameSysManager.CheckIfHasDirtyWord("nice pass"));
        Assert.Equal("nice pass", GameSysManager.ReplaceDirtyWord("nice pass"));
    }

    [Fact]
    public void BeginRecordGivesNoRecordWithoutTheVoiceSystemAndAnIdWithItAndADownloadedRecordPlaysUnderItsId()
    {
        // Before any game root exists, BeginRecord returns 0 for no record; once the root exists,
        // it returns a non-zero id.
        Assert.Equal(0, YunvaManager.BeginRecord());
        StartGameRoot();
        long record = YunvaManager.BeginRecord();
        Assert.NotEqual(0, record);
        YunvaManager.EndRecord();
        Assert.NotEqual(record, YunvaManager.BeginRecord(1, 2, 3));

        // A three-byte file in this test's cache is fetched through its file URI. After one frame
        // it plays as a clip named after the file without its extension.
        string file = Path.Combine(mCache, "voice_1.amr");
        Directory.CreateDirectory(mCache);
        File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
        long downloaded = YunvaManager.DownLoadRecord(new Uri(file).AbsoluteUri);
        Assert.NotEqual(record, downloaded);
        PlayerLoop.RunFrames(1, Dt);
        YunvaManager.PlayRecord(downloaded);
        Assert.Equal("voice_1", CGameRoot.GetGameSystem<YunvaSys>().GetComponent<AudioSource>().clip.name);
    }
}
