/*
 * Tests the guide lessons and their drills against a running match. StartLesson sets up the match
 * and turns a lesson on the way the guide's UI does. It then clears the log, so Steps reads only
 * the BridgingClass calls the lesson writes. A drill holds input as InputSys.CurAI and hands it
 * back when CurAI becomes null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cmd;
using SimpleAI;
using UnityEngine;
using Xunit;

public class GuideTests : GameTest
{
    /// <summary>
    /// Me and a mate against a rival, in play with the ball in my hands and the right to score; then
    /// the lesson starts as the guide's UI starts it: guide on, the lesson, its drill in my place.
    /// </summary>
    private void StartLesson(GuideType lesson)
    {
        StartMatch(Player(Me, 1, new Vector3(8f, 0f, 4f)), Player(Mate, 1, new Vector3(12f, 0f, 6f)), Player(Rival, 2, new Vector3(4f, 0f, 8f)));
        Play(1, Me);
        mLog.GetStringBuilder().Clear();
        ApplicationHelper.GuideState = true;
        GameSysManager.SetCurrentGuideType((int)lesson);
        GameSysManager.ChangeAIInputSrc((int)lesson);
    }

    /// <summary>The steps that the Lua bridge's function was given, in order.</summary>
    private string[] Steps(string function)
    {
        string call = "BridgingClass." + function + "(";
        // A line such as 'BridgingClass.UpdateStepFunc(3)' yields '3': the prefix is cut and the
        // trailing parentheses are trimmed.
        return mLog.ToString().Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith(call))
            .Select(l => l.Substring(call.Length).TrimEnd(')')).ToArray();
    }

    [Fact]
    public void EachDrillTypeBuildsItsOwnDrill()
    {
        new GameObject("GameRoot").AddComponent<CGameRoot>();
        // Two characters on opposite teams, mine being id 1, are registered before any drill's
        // Init runs.
        CharManager.Instance.mMyCharID = 1;
        CharManager.Instance.addCharacter(new Character { mID = 1, mTeamID = 1 });
        CharManager.Instance.addCharacter(new Character { mID = 2, mTeamID = 2 });
        HashSet<Type> drills = new HashSet<Type>();
        foreach (AIType type in Enum.GetValues(typeof(AIType)))
        {
            // NONE, BASEAI and the count marker are not drills; every other type must build a
            // class that no other type builds.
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

        // D may be down for only some frames, so pressedD latches any frame it is seen pressed.
        // The wait ends once D was seen and the drill has released input.
        Assert.True(Await(() => (pressedD |= InputSys.Instance.GetKeyState((int)KeyCodeType.KEYCODE_D)) && InputSys.Instance.CurAI == null));
        // Sixty more frames (2 s at 1/30 s) give the lesson time to report its last step and end.
        Run(60);

        Assert.Equal(new[] { "1", "2", "3" }, Steps("UpdateStepFunc"));
        Assert.Equal(new[] { "1", "2" }, Steps("ShowNextStep"));
        Assert.Equal(GuideType.None, GuideSys.Instance.mCurrentGuildType);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void PassDrillHandsControlBackWhenThePassIsMade()
    {
        StartLesson(GuideType.Pass);

        // The pass drill is still in control when my character passes. It gives control back
        // afterwards, with S no longer held.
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
        StartGame();
        BridgeNewbieData section = new BridgeNewbieData();

        section.LoadNewSectionData(1);

        // Section 1's under-goal cells give two odds entries, 30 and 70; its close cells give a
        // single zero entry.
        Assert.Equal(new Dictionary<int, float> { { 1, 30f }, { 2, 70f } }, section.GetDunkProb(DunkDisType.GoalUnder));
        Assert.Equal(new Dictionary<int, float> { { 0, 0f } }, section.GetDunkProb(DunkDisType.Close));
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
