/*
 * Pairs a coach skill id with a function that maps an input probability to a new one.
 */
namespace RalveRix {
    using System;

    public class CoachSkillData {
        public int coachSkillId;
        public Func<float, float> func;

        public CoachSkillData(Func<float, float> func = null, int id = 0) {
            this.func = func;
            this.coachSkillId = id;
        }
    }

}
