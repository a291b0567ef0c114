/*
 * Feeds the match UI the skills the local player will use next. Init caches the player's
 * Character; UpdateUIPreviewSkill, which GAME_ANIM calls whenever a repeat rotation advances,
 * reloads the preview layout and hands the registered Lua callback a table of current skills, but
 * only in the Match state with a callback set. Every lookup maps a preview type to a repeat-slot
 * index through ConvertToPreviewSkill and reads that slot of the player's UISkill_Fancy_1 pool
 * with autoAdd false, so previewing never moves a rotation. Clear drops both cached references.
 */
namespace RalveRix {
    using System.Collections.Generic;
    using SLua;

    public static class SkillPreview {
        /// <summary>
        /// Set only by Init; lookups that check it return 0 while it is null.
        /// </summary>
        private static Character me;
        private static List<PreviewSkillTable> previewSkill;

        public static void UpdateUIPreviewSkill() {
            if (GameStateManager.CurStateType == EStateType.Match && SingletonO<SkillData>.Instance.SkillPreviewFunc != null)
            {
                previewSkill = SingletonO<PreviewSkillData>.Instance.previewSkill;
                // The Lua table is rebuilt on every call from the freshly read layout.
                SingletonO<SkillData>.Instance.SkillPreviewFunc.call(GetPreviewSkills());
            }
        }

        public static void Init() {
            me = SingletonO<CharManager>.Instance.GetMyCharacter();
        }

        public static void Clear() {
            me = null;
            previewSkill = null;
        }
        #region ConvertPreviewSkill
        /// <summary>
        /// Each of these properties peeks one preview type's current skill as an int, returning 0
        /// when no character is cached.
        /// </summary>
        private static int Skill_Shoot_Near {
            get {
                if (me == null) {
                    return 0; ;
                }
                return (int)me.UISkill_Fancy_1.GetGameSkill((int)ConvertToPreviewSkill(SKILL_PREVIEW_TYPE.Shoot_Near), SkillType.SkillRepeat, false);
            }
        }

        private static int Skill_Dunk_Near {
            get {
                if (me == null) {
                    return 0; ;
                }
                return (int)me.UISkill_Fancy_1.GetGameSkill((int)ConvertToPreviewSkill(SKILL_PREVIEW_TYPE.Dunk_Near), SkillType.SkillRepeat, false);
            }
        }

        private static int Skill_Dunk_Middle {
            get {
                if (me == null) {
                    return 0; ;
                }
                return (int)me.UISkill_Fancy_1.GetGameSkill((int)ConvertToPreviewSkill(SKILL_PREVIEW_TYPE.Dunk_Middle), SkillType.SkillRepeat, false);
            }
        }

        private static int Skill_LayUp_Near {
            get {
                if (me == null) {
                    return 0; ;
                }
                // Reads LayUp_Middle, which ConvertToPreviewSkill maps to the same slot as
                // LayUp_Near.
                return (int)me.UISkill_Fancy_1.GetGameSkill((int)ConvertToPreviewSkill(SKILL_PREVIEW_TYPE.LayUp_Middle), SkillType.SkillRepeat, false);
            }
        }

        private static int Skill_DirveIn_Left {
            get {
                if (me == null) {
                    return 0; ;
                }
                return (int)me.UISkill_Fancy_1.GetGameSkill((int)ConvertToPreviewSkill(SKILL_PREVIEW_TYPE.DirveIn_Left), SkillType.SkillRepeat, false);
            }
        }

        private static int Skill_DirveIn_Right {
            get {
                if (me == null) {
                    return 0; ;
                }
                return (int)me.UISkill_Fancy_1.GetGameSkill((int)ConvertToPreviewSkill(SKILL_PREVIEW_TYPE.DirveIn_Right), SkillType.SkillRepeat, false);
            }
        }

        private static int Skill_3Point {
            get {
                if (me == null) {
                    return 0; ;
                }
                return (int)me.UISkill_Fancy_1.GetGameSkill((int)ConvertToPreviewSkill(SKILL_PREVIEW_TYPE.Shoot_3Point), SkillType.SkillRepeat, false);
            }
        }

        private static int Skill_Shoot_Middle {
            get {
                if (me == null) {
                    return 0; ;
                }
                return (int)me.UISkill_Fancy_1.GetGameSkill((int)ConvertToPreviewSkill(SKILL_PREVIEW_TYPE.Shoot_Middle), SkillType.SkillRepeat, false);
            }
        }

        /// <summary>
        /// Lua keys follow each entry's 1-based position in previewSkill, and index rises before
        /// the check so positions stay aligned: ids 5, 0, 3 fill keys 1 and 3 and leave key 2
        /// empty.
        /// </summary>
        private static LuaTable GetPreviewSkills() {
            LuaTable tb = new LuaTable(SingletonO<MyLuaSrv>.Instance.luaState);
            int index = 0;
            foreach (var item in previewSkill) {
                ++index;
                if (item.preSkillId != 0) {
                    tb[index] = GetPreViewSkill((SKILL_PREVIEW_TYPE)item.preSkillId);
                }
            }
            return tb;
        }

        /// <summary>
        /// Single lookup used for each table entry; it checks me before ConvertToPreviewSkill,
        /// which reads me's position flags.
        /// </summary>
        public static int GetPreViewSkill(SKILL_PREVIEW_TYPE preType) {
            if (me == null) {
                return 0; 
            }
            return (int)me.UISkill_Fancy_1.GetGameSkill((int)ConvertToPreviewSkill(preType), SkillType.SkillRepeat, false);
        }
        /// <summary>
        /// Position is tested as guard first, then forward, with everyone else taking the centre
        /// slot; for example Dunk_Middle gives a guard C_GoalUnder_Dunk and a forward
        /// F_DirveIn_Dunk. Shoot_Middle and Shoot_Near share G_2Point_Shoot for every position, and
        /// unlisted types fall back to G_DriveIn_Left.
        /// </summary>
        private static SkillRepeatType ConvertToPreviewSkill(SKILL_PREVIEW_TYPE eType) {
            switch (eType) {
                case SKILL_PREVIEW_TYPE.DirveIn_Left: return SkillRepeatType.DriveIn_Left;
                case SKILL_PREVIEW_TYPE.DirveIn_Right: return SkillRepeatType.DriveIn_Right;
                case SKILL_PREVIEW_TYPE.Shoot_3Point:
                    if (me.mIsGuard) {
                        return SkillRepeatType.G_3Point_Shoot;
                    } else if (me.mIsForward) {
                        return SkillRepeatType.F_3Point_Shoot;
                    } else {
                        return SkillRepeatType.C_3Point_Shoot;
                    }
                case SKILL_PREVIEW_TYPE.Shoot_Middle: return SkillRepeatType.G_2Point_Shoot;
                case SKILL_PREVIEW_TYPE.LayUp_Near:
                    if (me.mIsGuard) {
                        return SkillRepeatType.G_GoalUnder_Layup;
                    } else if (me.mIsForward) {
                        return SkillRepeatType.F_GoalDunk_Layup;
                    } else {
                        return SkillRepeatType.C_GoalUnder_Layup;
                    }
                // LayUp_Middle resolves exactly like LayUp_Near.
                case SKILL_PREVIEW_TYPE.LayUp_Middle:
                    if (me.mIsGuard) {
                        return SkillRepeatType.G_GoalUnder_Layup;
                    } else if (me.mIsForward) {
                        return SkillRepeatType.F_GoalDunk_Layup;
                    } else {
                        return SkillRepeatType.C_GoalUnder_Layup;
                    }
                case SKILL_PREVIEW_TYPE.Dunk_Middle:
                    if (me.mIsGuard) {
                        return SkillRepeatType.C_GoalUnder_Dunk;
                    } else if (me.mIsForward) {
                        return SkillRepeatType.F_DirveIn_Dunk;
                    } else {
                        return SkillRepeatType.C_DriveIn_Dunk;
                    }
                case SKILL_PREVIEW_TYPE.Dunk_Near:
                    if (me.mIsGuard) {
                        return SkillRepeatType.C_GoalUnder_Dunk;
                    } else if (me.mIsForward) {
                        return SkillRepeatType.F_GoalUnder_Dunk;
                    } else {
                        return SkillRepeatType.C_GoalUnder_Dunk;
                    }
                case SKILL_PREVIEW_TYPE.Shoot_Near: return SkillRepeatType.G_2Point_Shoot;
                default:
                    return SkillRepeatType.G_DriveIn_Left;
            }
        }
        #endregion
        /// <summary>
        /// Expects Init to have cached me and UpdateUIPreviewSkill to have loaded previewSkill. It
        /// lists every registered skill of each non-empty preview slot, not just the current one,
        /// skips values equal to 0, and keeps repeats, so a skill in two slots appears twice.
        /// </summary>
        public static List<int> GetPreViewSkillIconList() {
            var listSkill = new List<int>();
            foreach (var item in previewSkill) {
                if (item.preSkillId != 0) {
                    // Each slot's list comes straight from GetGameRepeatSkill and is only read
                    // here, never changed.
                    foreach (var skill in me.UISkill_Fancy_1.GetGameRepeatSkill((int)ConvertToPreviewSkill((SKILL_PREVIEW_TYPE)item.preSkillId))) {
                        if (skill != 0) {
                            listSkill.Add((int)skill);
                        }
                    }
                }
            }
            return listSkill;
        }
    }

}
