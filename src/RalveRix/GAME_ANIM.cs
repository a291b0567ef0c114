/*
 * Holds an ordered list of skill animations with a cursor. In repeat mode GetCurrentAnim returns
 * the skill at the cursor and, when autoAdd is set, moves the cursor on with wraparound and
 * refreshes the UI skill preview; in random mode it picks an index uniformly. Init must run before
 * Insert, since only Init creates the list, and Clear sets the list back to null.
 */
namespace RalveRix
{
    using Cmd;
    using System;
    using System.Collections.Generic;

    public class GAME_ANIM
    {
        private int m_nCurrentAnim;
        private List<Cmd.CharSkillTypeEnum> m_listAnim;

        public CharSkillTypeEnum GetCurrentAnim(bool autoAdd = true, SkillType type = SkillType.SkillRepeat)
        {
            CharSkillTypeEnum enumHappen = CharSkillTypeEnum.None;
            SkillType type2 = type;
            switch (type2)
            {
                case SkillType.SkillRepeat:
                    if ((this.m_listAnim != null) && (this.m_listAnim.Count != 0))
                    {
                        // The cursor is reset when it no longer fits the list, for example after
                        // Remove shrinks it.
                        if ((this.m_nCurrentAnim < 0) || (this.m_nCurrentAnim >= this.m_listAnim.Count))
                        {
                            this.m_nCurrentAnim = 0;
                        }
                        enumHappen = this.m_listAnim[this.m_nCurrentAnim];
                        if (autoAdd)
                        {
                            this.m_nCurrentAnim++;
                            // Wraparound example: with three entries and cursor 2, the third skill
                            // is returned and the cursor goes back to 0.
                            if (this.m_nCurrentAnim >= this.m_listAnim.Count)
                            {
                                this.m_nCurrentAnim = 0;
                            }
                            RalveRix.SkillPreview.UpdateUIPreviewSkill();
                        }
                    }
                    break;

                case SkillType.SkillRandom:
                {
                    int min = 0;
                    int max = this.m_listAnim.Count;
                    if (max != 0)
                    {
                        System.Random random = new System.Random();
                        // Next excludes max, so the index is always between 0 and Count - 1, and
                        // it is stored as the cursor.
                        this.m_nCurrentAnim = random.Next(min, max);
                        enumHappen = this.m_listAnim[this.m_nCurrentAnim];
                        break;
                    }
                    return enumHappen;
                }
                default:
                    return enumHappen;
            }
            return enumHappen;
        }

        public void Insert(CharSkillTypeEnum anim)
        {
            this.m_listAnim.Add(anim);
        }

        public void Remove(CharSkillTypeEnum anim)
        {
            if (this.m_listAnim != null)
            {
                this.m_listAnim.Remove(anim);
            }
        }

        public void Init()
        {
            this.m_nCurrentAnim = 0;
            this.m_listAnim = new List<CharSkillTypeEnum>();
        }

        public void Clear()
        {
            this.m_listAnim = null;
            this.m_nCurrentAnim = 0;
        }

        public List<CharSkillTypeEnum> GetSkill()
        {
            return this.m_listAnim;
        }
    }
}
