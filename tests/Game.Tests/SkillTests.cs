/*
 * Tests skill animation data and casting: magic files loaded for each row of the skill-animation
 * table, skills cast on a match character and on the hall avatar, and the parsing of UI skill ids
 * and coach skill odds. KeysUntil subscribes to ANIM_KEY_EVT, runs frames until a condition holds,
 * unsubscribes, and returns the key events in the order they came. The cast tests compare that
 * list with LayUpKeys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalveRix;
using UnityEngine;
using Xunit;

public class SkillTests : GameTest
{
    [Fact]
    public void PreLoadMagicCachesEachTableRowAndRetriesAFailedOne()
    {
        // The file's root element is never closed, so loading m_layup_free fails during StartGame
        // and GetMagic throws.
        string broken = Path.Combine(mCache, "Magic", "m_layup_free.xml");
        Directory.CreateDirectory(Path.GetDirectoryName(broken));
        File.WriteAllText(broken, "<MagicFile>");
        StartGame();
        MagicFileSys sys = MagicFileSys.Instance;
        Assert.Throws<KeyNotFoundException>(() => sys.GetMagic("m_layup_free"));

        // With the broken file gone, preLoadMagic must load m_layup_free again, showing that a
        // failed row is retried.
        File.Delete(broken);
        List<float> progress = new List<float>();
        IEnumerator co = sys.preLoadMagic((data, p) => progress.Add(p));
        while (co.MoveNext())
        {
        }
        List<SkillAnimationBase> rows = TableMgrSys.Instance.GetAllRecords<SkillAnimationBase>(TableMgrSys.SkillAniBaseIdx);
        Assert.All(rows, r => Assert.Equal(r.aniName, sys.GetMagic(r.aniName).getCurStateName()));
        // There is one progress report per table row.
        Assert.Equal(rows.Count, progress.Count);
        // Progress starts above 0.5, never goes down, and ends at exactly 1.
        Assert.True(progress[0] > 0.5f && progress.SequenceEqual(progress.OrderBy(p => p)) && progress.Last() == 1f);
        Assert.Equal(0.7f, sys.GetMagic("m_layup_free").GetMagicEventTime(ActionKeyType.MT_SHOOTBALLOUT));

        MagicFile none = null;
        // A name with no magic file leaves the ref argument null.
        sys.LoadMagic("m_not_shipped", ref none);
        Assert.Null(none);
        Assert.Null(TableMgrSys.Instance.GetSkillAnimationBase(1999999));
        Assert.Empty(PlayerLoop.Exceptions);
    }

    /// <summary>The key events that the magic states send (ANIM_KEY_EVT) while running frames until done holds.</summary>
    private static List<ActionKeyType> KeysUntil(Func<bool> done)
    {
        List<ActionKeyType> keys = new List<ActionKeyType>();
        // Each event's first parameter is recorded as the key type.
        SEventData[] map = { new SEventData((int)CGameEvent.CGameEventId.ANIM_KEY_EVT, e => { keys.Add((ActionKeyType)e.GetParam1()); return false; }) };
        CEventMgr.Instance.AddEventMap(map);
        // Frames of 0.05 are run, up to 100 of them.
        Assert.True(PlayerLoop.RunUntil(done, 0.05f, 100));
        // The map is removed so later tests don't collect keys into this list.
        CEventMgr.Instance.RemoveEventMap(map);
        return keys;
    }

    /// <summary>
    /// The keys the lay-up magic is expected to send, in this order.
    /// </summary>
    private static readonly ActionKeyType[] LayUpKeys = { ActionKeyType.MT_BEGINCHANGE, ActionKeyType.MT_BLOCKTIMESTART, ActionKeyType.MT_BLOCKTIMEEND, ActionKeyType.MT_SHOOTBALLOUT, ActionKeyType.MT_ENDCHANGE };

    [Fact]
    public void ASkillCastOnACharacterPlaysItsStatesInOrderFiresItsEventsAndEndsInAnimationFinish()
    {
        StartGame(EStateType.Match);
        Character c = new Character();
        c.mID = 20001;
        c.mAvatar = CAvatar.CreateAvatar(1);
        Animation anim = c.mAvatar.mAvatarModel.GetComponent<Animation>();
        c.revToStandState(Cmd.CharSkillTypeEnum.StandNone);
        // Three frames of standing first, so the stand animation is playing when the lay-up
        // starts.
        PlayerLoop.RunFrames(3, 0.05f);

        c.StateFlow_LayUpStart(Cmd.CharSkillTypeEnum.LayUpFreeSFMiddle);
        Assert.Equal("m_layup_free", c.mAvatar.GetMagicCurName());
        PlayerLoop.RunFrames(3, 0.05f);
        // Three frames after the lay-up starts, the stand animation's weight has dropped to 0.
        Assert.Equal(0f, anim["m_stand_none"].weight);
        // The run stops when the character is back in the stand state.
        Assert.Equal(LayUpKeys, KeysUntil(() => c.mCurState == Cmd.CHARACTER_STATE.STATE_STAND));
        Assert.Equal("m_stand_none", c.mAvatar.GetMagicCurName());
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void ShowSkillPlaysTheSkillOnTheHallAvatarAndAgainAfterItsPause()
    {
        StartGame(EStateType.Initial);
        UIAvatar avatar = UIAvatar.CreateCAvatar(1);
        Transform hand = avatar.GetBall().transform.parent;
        GameSysManager.ShowSkill(10005);
        Assert.Equal("m_layup_free", avatar.mAvatar.GetMagicCurName());

        Assert.Equal(LayUpKeys, KeysUntil(() => avatar.mAvatar.GetMagicCurName() == "m_stand_none"));
        Assert.True(Vector3.Distance(new Vector3(8.1f, 0f, 10.1f), avatar.mAvatar.mAvatarModel.transform.position) < 0.01f);
        // The ball is detached from the hand after the lay-up, then put back before the skill
        // plays again.
        Assert.Null(avatar.GetBall().transform.parent);
        Assert.True(PlayerLoop.RunUntil(() => avatar.mAvatar.GetMagicCurName() == "m_layup_free", 0.05f, 30));
        Assert.Same(hand, avatar.GetBall().transform.parent);

        // An unknown animation id leaves the current magic playing.
        ShowSkillSys.Instance.PlayAniId(99999);
        Assert.Equal("m_layup_free", avatar.mAvatar.GetMagicCurName());
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void ParseUIskillGivesTheMasksThatPickTheSkills()
    {
        Character me = new Character();
        // Two id arrays with a duplicate 13001 and a 99 in each; the asserts below give the three
        // masks expected from them.
        SkillUtil.ParseUIskill(new uint[] { 13001, 11404, 13001, 99 }, new uint[] { 11304, 11306, 11405, 99 },
            out me.UISkill_Normal_1, out me.UISkill_Random_1, out me.UISkill_Repeate_1);

        Assert.Equal((ulong)(SkillNormal_1.Skill_Disturb | SkillNormal_1.Skill_JumpLayup), me.UISkill_Normal_1);
        Assert.Equal((ulong)SkillRandom_1.Skill_NegativeDunk, me.UISkill_Random_1);
        Assert.Equal((ulong)(SkillRepeat_1.Skill_KobeDunk | SkillRepeat_1.Skill_LayUpFloatingAngledDrops), me.UISkill_Repeate_1);
        Assert.True(SkillConfig.LayUp);
        Assert.True(me.isSkillFitOut((ulong)SkillNormal_1.Skill_JumpLayup));
        Assert.False(me.isSkillFitOut((ulong)SkillNormal_1.Skill_BackDown));
        Assert.True(me.isSkillFitOut((ulong)SkillRepeat_1.Skill_KobeDunk, SkillType.SkillRepeat));
        // SkillType.COUNT gives false even for a mask the character holds.
        Assert.False(me.isSkillFitOut(me.UISkill_Normal_1, SkillType.COUNT));
    }

    [Fact]
    public void ParseCoachSkillGivesTheOddsOfTheCoachSkills()
    {
        StartGame();
        CoachSkillProb coach;
        Assert.True(SkillUtil.ParseCoachSkill(SingletonO<CoachData>.Instance.coachSkill, out coach));

        // prob goes in and comes out changed: 80 becomes 25 for dunk release and 50 becomes 10 for
        // lost dribbles.
        float prob = 80f;
        int id;
        Assert.True(coach.GetCoachSkillProb(CoachSkill.Skill_Dunk_Release, ref prob, out id));
        Assert.Equal(25f, prob, 3);
        // The returned id names a coach skill type in the table.
        Assert.Equal("扣篮释放", TableMgrSys.Instance.GetCoachSkillType(id).coachTypeName);
        prob = 50f;
        Assert.True(coach.GetCoachSkillProb(CoachSkill.Skill_Dribble_LostBall, ref prob, out id));
        Assert.Equal(10f, prob, 3);
        prob = 50f;
        // With no matching coach skill the call returns false and leaves prob at 50.
        Assert.False(coach.GetCoachSkillProb(CoachSkill.Skill_BoxOut_Resist, ref prob, out id));
        Assert.Equal(50f, prob);
    }
}
