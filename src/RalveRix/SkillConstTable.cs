/*
 * Maps numeric skill ids to enum values for four skill groups: normal, random, repeated and coach.
 * Each class fills one static dictionary in its static constructor, which runs once before the
 * class is first used. Its indexer looks an id up there and returns the group's Skill_None for any
 * id not listed. Instances hold no state of their own, so every instance of a class gives the same
 * answers.
 */
using System.Collections.Generic;

namespace RalveRix
{
	public class NORMAL_SKILL
	{
		/// <summary>
		/// Shared by every NORMAL_SKILL instance and only read after the static constructor fills
		/// it.
		/// </summary>
		private static Dictionary<uint, SkillNormal_1> skill;

		public NORMAL_SKILL()
		{
		}

		/// <summary>
		/// Dictionary.Add throws on a repeated id, and an exception here leaves the class unusable
		/// for the rest of the run. Each id added must therefore be new within this table.
		/// </summary>
		static NORMAL_SKILL()
		{
			skill = new Dictionary<uint, SkillNormal_1>();
			skill.Add(13001u, SkillNormal_1.Skill_Disturb);
			skill.Add(12001u, SkillNormal_1.Skill_FaceUp);
			skill.Add(11901u, SkillNormal_1.Skill_Screen);
			skill.Add(11701u, SkillNormal_1.Skill_Boxout);
			skill.Add(12002u, SkillNormal_1.Skill_WA);
			skill.Add(10403u, SkillNormal_1.Skill_DriveIn_Pass);
			skill.Add(11103u, SkillNormal_1.Skill_BlockSteal);
			skill.Add(11601u, SkillNormal_1.Skill_TipIn);
			skill.Add(13401u, SkillNormal_1.Skill_TipOut);
			skill.Add(10000u, SkillNormal_1.Skill_PowerDribble);
			skill.Add(11602u, SkillNormal_1.Skill_TipInDunk);
			skill.Add(11007u, SkillNormal_1.Skill_FakeAround);
			skill.Add(12501u, SkillNormal_1.Skill_DiveCatch);
			skill.Add(11403u, SkillNormal_1.Skill_DriveInLayup);
			skill.Add(10402u, SkillNormal_1.Skill_PassQE);
			skill.Add(10501u, SkillNormal_1.Skill_PassTrueShootFalse);
			skill.Add(10404u, SkillNormal_1.Skill_FakeAction);
			skill.Add(10504u, SkillNormal_1.Skill_Back3Point);
			skill.Add(10503u, SkillNormal_1.Skill_Back2Point);
			skill.Add(11006u, SkillNormal_1.Skill_BackDribble);
			skill.Add(10001u, SkillNormal_1.Skill_BackJamsDribble);
			skill.Add(10502u, SkillNormal_1.Skill_HookShoot);
			skill.Add(10002u, SkillNormal_1.Skill_DriveFakeAction);
			skill.Add(10006u, SkillNormal_1.Skill_KobeFreeDunk);
			skill.Add(10003u, SkillNormal_1.Skill_DriveInDribble);
			skill.Add(11402u, SkillNormal_1.Skill_KobeChangeHandDunk);
			skill.Add(10005u, SkillNormal_1.Skill_FreeLayup);
			skill.Add(13701u, SkillNormal_1.Skill_Alleyoop);
			skill.Add(11404u, SkillNormal_1.Skill_JumpLayup);
			skill.Add(13703u, SkillNormal_1.Skill_Alleyoop3Point);
			skill.Add(11008u, SkillNormal_1.Skill_InBackDownDirveIn);
			skill.Add(12901u, SkillNormal_1.Skill_CutIn);
			skill.Add(12101u, SkillNormal_1.Skill_AutoFaceup);
			skill.Add(11801u, SkillNormal_1.Skill_BackDown);
		}

		/// <summary>
		/// For example, this[11901u] gives Skill_Screen, while an unlisted id such as 1u gives
		/// Skill_None rather than throwing.
		/// </summary>
		public SkillNormal_1 this[uint id]
		{
			get
			{
				if (skill.ContainsKey(id))
				{
					return skill[id];
				}
				return SkillNormal_1.Skill_None;
			}
		}
	}

	public class RANDOM_SKILL
	{
		/// <summary>
		/// Random-skill ids use the same lookup scheme in a separate table, so one id could appear
		/// in more than one group without clashing.
		/// </summary>
		private static Dictionary<uint, SkillRandom_1> skill;

		public RANDOM_SKILL()
		{
		}

		static RANDOM_SKILL()
		{
			skill = new Dictionary<uint, SkillRandom_1>();
			skill.Add(10602u, SkillRandom_1.Skill_QuickSteal);
			skill.Add(11304u, SkillRandom_1.Skill_NegativeDunk);
			skill.Add(10004u, SkillRandom_1.Skill_PivotLayUp);
			skill.Add(12502u, SkillRandom_1.Skill_DiveCatch_Glide);
			skill.Add(12503u, SkillRandom_1.Skill_DiveCatch_Roll);
			skill.Add(11502u, SkillRandom_1.Skill_PowerRebound);
			skill.Add(11105u, SkillRandom_1.Skill_SuperBlock);
			skill.Add(11603u, SkillRandom_1.Skill_SuperTipinDunk);
		}

		/// <summary>
		/// this[10602u] gives Skill_QuickSteal, and this[0u] gives Skill_None.
		/// </summary>
		public SkillRandom_1 this[uint id]
		{
			get
			{
				if (skill.ContainsKey(id))
				{
					return skill[id];
				}
				return SkillRandom_1.Skill_None;
			}
		}
	}

	public class REPEATED_SKILL
	{
		private static Dictionary<uint, SkillRepeat_1> skill;

		public REPEATED_SKILL()
		{
		}

		/// <summary>
		/// As in the other tables, adding an id already present throws during type initialization.
		/// </summary>
		static REPEATED_SKILL()
		{
			skill = new Dictionary<uint, SkillRepeat_1>();
            skill.Add(11004u, SkillRepeat_1.Skill_DriveInBack2);
            skill.Add(11306u, SkillRepeat_1.Skill_KobeDunk);
            skill.Add(11307u, SkillRepeat_1.Skill_JayDunk);
            skill.Add(11308u, SkillRepeat_1.Skill_SideDunk);
            skill.Add(11310u, SkillRepeat_1.Skill_EndingDunk);
            skill.Add(11302u, SkillRepeat_1.Skill_TomahawkDunk);
            skill.Add(11303u, SkillRepeat_1.Skill_WindmillDunk);
            skill.Add(10506u, SkillRepeat_1.Skill_KobeBack3Point);
            skill.Add(11305u, SkillRepeat_1.Skill_BothHandDunk);
            skill.Add(11312u, SkillRepeat_1.Skill_BackChangeHandDunk);
            skill.Add(11311u, SkillRepeat_1.Skill_StrongPowerDunk);
            skill.Add(11405u, SkillRepeat_1.Skill_LayUpFloatingAngledDrops);
            skill.Add(11406u, SkillRepeat_1.Skill_LayUpSpinAndFadeAway);
		}

		/// <summary>
		/// Returns SkillRepeat_1.Skill_None for any id outside the thirteen listed.
		/// </summary>
		public SkillRepeat_1 this[uint id]
		{
			get
			{
				if (skill.ContainsKey(id))
				{
					return skill[id];
				}
				return SkillRepeat_1.Skill_None;
			}
		}
	}

	public class COACH_SKILL
	{
		/// <summary>
		/// Keyed by int rather than uint, so a negative id is accepted and simply falls through to
		/// Skill_None.
		/// </summary>
		private static Dictionary<int, CoachSkill> skill;

		public COACH_SKILL()
		{
		}

		static COACH_SKILL()
		{
            skill = new Dictionary<int, CoachSkill>();
            skill.Add(101, CoachSkill.Skill_Dunk_Release);
            skill.Add(116, CoachSkill.Skill_BoxOut_Resist);
            skill.Add(117, CoachSkill.Skill_Collision_Resisit);
            skill.Add(120, CoachSkill.Skill_BackDown_Resist);
            skill.Add(121, CoachSkill.Skill_Defence_DriveIn);
            skill.Add(123, CoachSkill.Skill_Screen_Sucess);
            skill.Add(130, CoachSkill.Skill_TipinDunk_Rate);
            skill.Add(134, CoachSkill.Skill_Dribble_LostBall);
            skill.Add(135, CoachSkill.Skill_DirveIn_LostBall);
		}

        /// <summary>
        /// this[101] gives Skill_Dunk_Release. Each of the nine listed ids maps to its entry, and
        /// all others map to CoachSkill.Skill_None.
        /// </summary>
        public CoachSkill this[int id]
		{
			get
			{
				if (skill.ContainsKey(id))
				{
					return skill[id];
				}
                return CoachSkill.Skill_None;
			}
		}
	}
}
