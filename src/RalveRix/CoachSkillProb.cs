/*
 * Stores one CoachSkillData per CoachSkill, replacing the entry on repeat adds, and lets callers
 * pass a probability through the stored function. GetCoachSkillProb rewrites prob in place and
 * reports the skill id; when the skill is missing or has no function it returns false, prob is
 * unchanged and skillid is 0. Clear leaves the dictionary null, and nothing here recreates it.
 */
namespace RalveRix {
    using System.Collections.Generic;

    public class CoachSkillProb {
        public Dictionary<CoachSkill, CoachSkillData> skillProb = new Dictionary<CoachSkill, CoachSkillData>();

        public void AddCoachSkill(CoachSkill type, CoachSkillData coachSkillData) {
            if(this.skillProb.ContainsKey(type)){
                this.skillProb[type] = coachSkillData;
            } else {
                this.skillProb.Add(type, coachSkillData);
            }
        }
        
        public bool GetCoachSkillProb(CoachSkill type, ref float prob, out int skillid){
            CoachSkillData coachSkillData = null;
            skillid = 0;
            if(skillProb.TryGetValue(type, out coachSkillData)){
                if(coachSkillData.func == null){
                    return false;
                }
                skillid = coachSkillData.coachSkillId;
                prob = coachSkillData.func(prob);
                return true;
            } 
            return false;
        }

        public void Clear() {
            if (this.skillProb != null) {
                this.skillProb.Clear();
                this.skillProb = null;
            }
        }
    }

}
