/*
 * Keeps a character's skill rotations as GAME_ANIM slots: three random-pick slots and twenty-one
 * round-robin repeat slots, each given an empty list by the constructor. Register fills the slots
 * from a bitmask of unlocked skills, always adding a base skill per filled slot and adding extras
 * only when their bit is set. GetGameSkill then reads one slot by raw index, either cycling or
 * picking at random, and GetGameRepeatSkill exposes a slot's whole list. Clear drops every slot's
 * list, and within this class only the constructor recreates them.
 */
namespace RalveRix
{
    using Cmd;
    using System.Collections.Generic;

    public class AnimPool
    {
        /// <summary>
        /// Always false when the constructor checks it, so Init runs for every new pool; Clear sets
        /// it back to false.
        /// </summary>
        private bool _inited;
        private GAME_ANIM[] m_randomSkill;
        private GAME_ANIM[] m_repeatSkill;

        public AnimPool()
        {
            this.m_randomSkill = new GAME_ANIM[3];
            // 0x15 is 21 repeat slots, indices 0 to 20; an index outside a slot array throws
            // IndexOutOfRangeException.
            this.m_repeatSkill = new GAME_ANIM[0x15];
            if (!this._inited)
            {
                this.Init();
            }
        }

        /// <summary>
        /// Each call appends to the slots without checking for duplicates, so registering twice
        /// lists the same skills twice and lengthens each rotation.
        /// </summary>
        public void Register(ulong skills, SkillType type = SkillType.SkillRepeat)
        {
            SkillType type2 = type;
            switch (type2)
            {
                case SkillType.SkillRandom:
                    this.RegisterRandom(skills);
                    break;

                case SkillType.SkillRepeat:
                    this.RegisterRepeat(skills);
                    break;
            }
        }

        private void RegisterRandom(ulong skills)
        {
            // Random slot 1 always gets StealInNormal and bit 0x1 adds StealInFlash; slot 2 gets
            // DunkNegative; slot 0 gets CatchBallPounce, with bits 0x8 and 0x10 adding the roll
            // and glide variants.
            this.m_randomSkill[1].Insert(CharSkillTypeEnum.StealInNormal);
            if ((skills & 1L) != 0L)
            {
                this.m_randomSkill[1].Insert(CharSkillTypeEnum.StealInFlash);
            }
            this.m_randomSkill[2].Insert(CharSkillTypeEnum.DunkNegative);
            this.m_randomSkill[0].Insert(CharSkillTypeEnum.CatchBallPounce);
            if ((skills & 8L) != 0L)
            {
                this.m_randomSkill[0].Insert(CharSkillTypeEnum.CatchBallRoll);
            }
            if ((skills & 0x10L) != 0L)
            {
                this.m_randomSkill[0].Insert(CharSkillTypeEnum.CatchBallGlide);
            }
        }

        private void RegisterRepeat(ulong skills)
        {
            // Slots 20 and 17 get the same left drive-in entries and slots 19 and 18 the same
            // right ones, each with the swap variant when bit 0x1 is set.
            this.m_repeatSkill[20].Insert(CharSkillTypeEnum.DirveInLeftVictory);
            if ((skills & 1L) != 0L)
            {
                this.m_repeatSkill[20].Insert(CharSkillTypeEnum.DirveInSwap2Left);
            }
            this.m_repeatSkill[0x13].Insert(CharSkillTypeEnum.DirveInRightVictory);
            if ((skills & 1L) != 0L)
            {
                this.m_repeatSkill[0x13].Insert(CharSkillTypeEnum.DirveInSwap2Right);
            }
            this.m_repeatSkill[0x11].Insert(CharSkillTypeEnum.DirveInLeftVictory);
            if ((skills & 1L) != 0L)
            {
                this.m_repeatSkill[0x11].Insert(CharSkillTypeEnum.DirveInSwap2Left);
            }
            this.m_repeatSkill[0x12].Insert(CharSkillTypeEnum.DirveInRightVictory);
            if ((skills & 1L) != 0L)
            {
                this.m_repeatSkill[0x12].Insert(CharSkillTypeEnum.DirveInSwap2Right);
            }
            // Slots 10, 8 and 9 each hold ShootNormal3Point plus ShootKobeBack3Point under bit
            // 0x80; for example skills = 0x81 gives each of them two entries that alternate on
            // every advance.
            this.m_repeatSkill[11].Insert(CharSkillTypeEnum.ShootNormal);
            this.m_repeatSkill[10].Insert(CharSkillTypeEnum.ShootNormal3Point);
            if ((skills & 0x80L) != 0L)
            {
                this.m_repeatSkill[10].Insert(CharSkillTypeEnum.ShootKobeBack3Point);
            }
            this.m_repeatSkill[0].Insert(CharSkillTypeEnum.DunkNearCenter);
            if ((skills & 0x100L) != 0L)
            {
                this.m_repeatSkill[0].Insert(CharSkillTypeEnum.DunkDoubleHand);
            }
            if ((skills & 0x20L) != 0L)
            {
                this.m_repeatSkill[0].Insert(CharSkillTypeEnum.DunkWindmill);
            }
            this.m_repeatSkill[1].Insert(CharSkillTypeEnum.DunkMiddleCenter);
            this.m_repeatSkill[2].Insert(CharSkillTypeEnum.ShootNear);
            this.m_repeatSkill[3].Insert(CharSkillTypeEnum.LayUpNormal);
            this.m_repeatSkill[8].Insert(CharSkillTypeEnum.ShootNormal3Point);
            if ((skills & 0x80L) != 0L)
            {
                this.m_repeatSkill[8].Insert(CharSkillTypeEnum.ShootKobeBack3Point);
            }
            // Slot 4 starts with DunkNearForward and grows by one entry for each of bits 0x40,
            // 0x200 and 0x8 that is set, so skills = 0x48 gives it three entries.
            this.m_repeatSkill[4].Insert(CharSkillTypeEnum.DunkNearForward);
            if ((skills & 0x40L) != 0L)
            {
                this.m_repeatSkill[4].Insert(CharSkillTypeEnum.DunkTomahawk);
            }
            if ((skills & 0x200L) != 0L)
            {
                this.m_repeatSkill[4].Insert(CharSkillTypeEnum.DunkBackChangeHand);
            }
            if ((skills & 8L) != 0L)
            {
                this.m_repeatSkill[4].Insert(CharSkillTypeEnum.DunkSideways);
            }
            this.m_repeatSkill[5].Insert(CharSkillTypeEnum.DunkMiddleNormal);
            if ((skills & 2L) != 0L)
            {
                this.m_repeatSkill[5].Insert(CharSkillTypeEnum.DunkKobeStyle);
            }
            if ((skills & 0x10L) != 0L)
            {
                this.m_repeatSkill[5].Insert(CharSkillTypeEnum.DunkFinished);
            }
            if ((skills & 4L) != 0L)
            {
                this.m_repeatSkill[5].Insert(CharSkillTypeEnum.DunkJayStyle);
            }
            if ((skills & 0x400L) != 0L)
            {
                this.m_repeatSkill[5].Insert(CharSkillTypeEnum.DunkStrongPower);
            }
            this.m_repeatSkill[6].Insert(CharSkillTypeEnum.LayUpNormal);
            this.m_repeatSkill[7].Insert(CharSkillTypeEnum.LayUpNormalMiddleCF);
            if ((skills & 0x1000L) != 0L)
            {
                this.m_repeatSkill[7].Insert(CharSkillTypeEnum.LayUpFloatingAngledDrops);
            }
            if ((skills & 0x800L) != 0L)
            {
                this.m_repeatSkill[7].Insert(CharSkillTypeEnum.LayUpSpinAndFadeAwayLeft);
            }
            this.m_repeatSkill[9].Insert(CharSkillTypeEnum.ShootNormal3Point);
            if ((skills & 0x80L) != 0L)
            {
                this.m_repeatSkill[9].Insert(CharSkillTypeEnum.ShootKobeBack3Point);
            }
        }

        /// <summary>
        /// type is the raw slot index; with autoAdd true a repeat read moves that slot's cursor on,
        /// while false only peeks. Skill types other than the two handled return None.
        /// </summary>
        public CharSkillTypeEnum GetGameSkill(int type, SkillType skilltype = SkillType.SkillRepeat, bool autoAdd = true)
        {
            SkillType type2 = skilltype;
            switch (type2)
            {
                case SkillType.SkillRepeat:
                    return this.m_repeatSkill[type].GetCurrentAnim(autoAdd, SkillType.SkillRepeat);

                case SkillType.SkillRandom:
                    return this.m_randomSkill[type].GetCurrentAnim(autoAdd, skilltype);
            }
            return CharSkillTypeEnum.None;
        }

        /// <summary>
        /// Returns the slot's own list, not a copy, so changes made by the caller alter the
        /// rotation.
        /// </summary>
        public List<CharSkillTypeEnum> GetGameRepeatSkill(int type)
        {
            return this.m_repeatSkill[type].GetSkill();
        }

        /// <summary>
        /// Existing slot objects are reused, but Init gives each a fresh empty list and resets its
        /// cursor to 0.
        /// </summary>
        private void Init()
        {
            for (int i = 0; i < this.m_randomSkill.Length; i++)
            {
                if (this.m_randomSkill[i] == null)
                {
                    this.m_randomSkill[i] = new GAME_ANIM();
                }
                this.m_randomSkill[i].Init();
            }
            for (int j = 0; j < this.m_repeatSkill.Length; j++)
            {
                if (this.m_repeatSkill[j] == null)
                {
                    this.m_repeatSkill[j] = new GAME_ANIM();
                }
                this.m_repeatSkill[j].Init();
            }
            this._inited = true;
        }

        /// <summary>
        /// Afterwards every slot's list is null, so repeat reads return None until a new pool is
        /// built.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < this.m_repeatSkill.Length; i++)
            {
                this.m_repeatSkill[i].Clear();
            }
            for (int j = 0; j < this.m_randomSkill.Length; j++)
            {
                this.m_randomSkill[j].Clear();
            }
            this._inited = false;
        }
    }
}
