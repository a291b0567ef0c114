/*
 * Turns lists of skill ids into skill bitmasks and coach skill records. ParseUIskill runs three
 * parsers: the normal list is folded into one mask, which is also handed to
 * SkillConfig.InitFromUISkill, while the fancy list is read twice, once for a random mask and once
 * for a repeated mask. ParseCoachSkill maps each coach table entry to a CoachSkill and stores it
 * with a formula, chosen by GetCoachSkillFormula, already bound to that entry's skillNum.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace RalveRix
{
    public static class SkillUtil
    {
        /// <summary>
        /// Array overload: copies each array into a new list, then runs the same three parsers as
        /// the list overload.
        /// </summary>
        public static bool ParseUIskill(uint[] skills_normal, uint[] skills_fancy, out UInt64 skillNormal_1, out UInt64 skillRandom_1, out UInt64 skillRepeated_1)
        {
            ParseUIskill_Normal(new List<uint>(skills_normal), out skillNormal_1);
            ParseUIskill_Random( new List<uint>(skills_fancy), out skillRandom_1 );
            ParseUIskill_Repeated( new List<uint>(skills_fancy), out skillRepeated_1 );
            return true;
        }
        /// <summary>
        /// Returns true on every path; the results come back only through the out masks.
        /// </summary>
        public static bool ParseUIskill(List<uint> skills_normal, List<uint> skills_fancy,
                                        out UInt64   skillNormal_1,
                                        out UInt64   skillRandom_1, out UInt64 skillRepeated_1 )
        {
            ParseUIskill_Normal(skills_normal, out skillNormal_1);
            ParseUIskill_Random( skills_fancy, out skillRandom_1 );
            ParseUIskill_Repeated( skills_fancy, out skillRepeated_1 );
            return true;
        }
        /// <summary>
        /// ORs the flag of each recognised id into the mask; an empty list gives Skill_None, and
        /// duplicate ids leave the mask unchanged. Only this parser pushes its result into
        /// SkillConfig.
        /// </summary>
        private static bool ParseUIskill_Normal( List<uint> skills, out UInt64 skillNormal_1 )
        {
            skillNormal_1 = (UInt64)SkillNormal_1.Skill_None;
            NORMAL_SKILL skill = new NORMAL_SKILL();
            SkillNormal_1 skillNormal = SkillNormal_1.Skill_None;
            for (int i = 0; i < skills.Count; i++)
            {
                if ( (skillNormal = skill[ skills[i] ] ) != SkillNormal_1.Skill_None)
                {
                    skillNormal_1 = skillNormal_1 | (UInt64)skillNormal;
                }
            }
            SkillConfig.InitFromUISkill(skillNormal_1);
            return true;
        }
        private static bool ParseUIskill_Random( List<uint> skills, out UInt64 skillRandom_1 )
        {
            skillRandom_1 = (UInt64)SkillRandom_1.Skill_None;
            RANDOM_SKILL skill = new RANDOM_SKILL();
            SkillRandom_1 skillNormal = SkillRandom_1.Skill_None;
            for (int i = 0; i < skills.Count; i++)
            {
                if ( (skillNormal = skill[ skills[i] ] ) != SkillRandom_1.Skill_None)
                {
                    skillRandom_1 = skillRandom_1 | (UInt64)skillNormal;
                }
            }
            return true;
        }
        private static bool ParseUIskill_Repeated( List<uint> skills, out UInt64 skillRepeated_1 )
        {
            skillRepeated_1 = (UInt64)SkillRepeat_1.Skill_None;
            REPEATED_SKILL skill = new REPEATED_SKILL();
            SkillRepeat_1 skillNormal = SkillRepeat_1.Skill_None;
            for (int i = 0; i < skills.Count; i++)
            {
                if ( (skillNormal = skill[ skills[i] ] ) != SkillRepeat_1.Skill_None)
                {
                    skillRepeated_1 = skillRepeated_1 | (UInt64)skillNormal;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Entries whose id maps to 0 are skipped; each other entry stores the partly applied
        /// formula, still waiting for a probability, together with its table id.
        /// </summary>
        public static bool ParseCoachSkill( List<CoachTable> skills, out CoachSkillProb skillCoach )
        {
            skillCoach = new CoachSkillProb();
            COACH_SKILL skill = new COACH_SKILL();
            for (int i = 0; i < skills.Count; i++)
            {
                CoachSkill skillCoach1 = skill[skills[i].id];
                if ( skillCoach1 != 0 )
                {
                    DebugLog.LogRzh(skillCoach1);
                    skillCoach.AddCoachSkill(skillCoach1, new CoachSkillData(GetCoachSkillFormula(skillCoach1)(skills[i].skillNum), skills[i].id )  );
                }
            }
            return true;
        }
        /// <summary>
        /// Returns a curried formula: skillNum first, probability percent second. Lost-ball skills
        /// divide by prob/100, so skillNum 10 with prob 80 gives 12.5; every other skill divides by
        /// (100-prob)/100, so the same inputs give 50.
        /// </summary>
        private static Func<float, Func<float, float>> GetCoachSkillFormula( CoachSkill skill )
        {
            switch ( skill )
            {
                case CoachSkill.Skill_Assist_LostBall_Healthy:
                case CoachSkill.Skill_Pass_LostBall_Healthy:
                case CoachSkill.Skill_Dribble_LostBall:
                case CoachSkill.Skill_DirveIn_LostBall:
                    return skillNum => ( prob => skillNum / ( prob / 100f ) );
                default:
                    return skillNum => ( prob => skillNum / ( ( 100f - prob ) / 100f ) );
            }
        }
    }
}
