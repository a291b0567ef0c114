/*
 * Declares coach skill bit flags, a base constant, and numbered skill preview kinds. Each skill
 * flag is a shift of 1ul, so it occupies one bit of a 64-bit value and flags combine with OR.
 */
namespace RalveRix
{
   public enum CoachSkill :ulong
    {
        //空技能
        Skill_None = 0,
        //扣篮释放
        Skill_Dunk_Release =(1ul << 0),
        //抢位阻挡
        Skill_BoxOut_Resist=(1ul << 1),
        //抗碰撞
        Skill_Collision_Resisit=(1ul << 2),
        //抗背打
        Skill_BackDown_Resist=(1ul << 3),
        //防突破基础
        Skill_Defence_DriveIn =(1ul << 4),
        //掩护成功率
        Skill_Screen_Sucess=(1ul << 5),
        //补扣进球缓冲值
        Skill_TipinDunk_Rate=(1ul << 6),
        //运球丢球
        Skill_Dribble_LostBall =(1ul << 7),
        //突破失误
        Skill_DirveIn_LostBall=(1ul << 8),
        /// <summary>
        /// Bits 9 and 10, values 512 and 1024.
        /// </summary>
        Skill_Assist_LostBall_Healthy = (1ul << 9),
        Skill_Pass_LostBall_Healthy = (1ul << 10),
        //最大技能数量
        COUNT = 9,
    }

    public static class Const
    {
        public const ulong SKILL_BASE_NUM = 1;
    }

    /// <summary>
    /// Preview kinds start at 1; the C# default value 0 has no named member.
    /// </summary>
    public enum SKILL_PREVIEW_TYPE
    {
        DirveIn_Left = 1,       //左侧突破
        DirveIn_Right = 2,      //右侧突破
        LayUp_Middle = 3,       //中投进攻
        LayUp_Near = 4,         //篮下投篮
        Dunk_Middle = 5,        //中投扣篮
        Dunk_Near = 6,          //篮下扣篮
        Shoot_Near = 7,         //篮下稳投
        Shoot_Middle = 8,       //中投稳投
        Shoot_3Point = 9,       //三分稳投
    }
}
