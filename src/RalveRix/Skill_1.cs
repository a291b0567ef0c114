namespace RalveRix
{
    /// <summary>
    /// These are kinds of skill with 0-based values, and COUNT follows the last one.
    /// </summary>
    public enum SkillType
    { 
        SkillNormal = 0,     //配置表中的技能：每回合初始化时赋值，一旦赋值了，那么技能阶段就使用一次技能。然后恢复为0。回合结束再次置零
        SkillRepeat = 1,     //需要多回合逻辑的技能：配置表的技能，每回合开始初始化为第一回合阶段
        SkillRandom = 2,     //随机技能
        COUNT = 3,
    }

    /// <summary>
    /// Bits 0–30 use int shifts. From bit 31 on, the shift must start from 1ul, because 1 &lt;&lt;
    /// 31 is a negative int and cannot convert to this ulong enum.
    /// </summary>
    public enum SkillNormal_1 :ulong
    {
        //控球前技能,dribble  //对球：干扰  //篮下动作：暂时保留
        //配置表中的技能：每回合初始化时赋值，一旦赋值了，那么技能阶段就使用一次技能。然后恢复为0。回合结束再次置零
        Skill_None = 0,
        Skill_Disturb = (1 << 0),               //干扰[被动]
        Skill_FaceUp = (1 << 1),                //背打：自动背身-> 按键才能生效
        Skill_Screen = (1 << 2),                //掩护:进攻端掩护
        Skill_Boxout = (1 << 3),                //卡位
        Skill_WA=(1<<4),                        //前场盖帽
        Skill_DriveIn_Pass = (1 << 5),          //突破传球
        Skill_BlockSteal = (1 << 6),            //前线断球
        Skill_TipIn = (1 << 7),                 //补篮
        Skill_TipOut = (1 << 8),                //拨球
        Skill_PowerDribble = (1 << 9),          //后撤步运球（保留）
        Skill_TipInDunk = (1 << 10),            //灌篮
        Skill_FakeAround = (1 << 11),           //骗过对方控制权
        Skill_DiveCatch = (1 << 12),            //潜水抢球
        Skill_DriveInLayup = (1 << 13),         //空中投篮
        Skill_PassQE = (1 << 14),                //传球队友接球Q或E,有移动范围手摇（后加self）
        Skill_PassTrueShootFalse = (1 << 15),    //是传球技能还是投篮技能
        Skill_FakeAction = (1 << 16),           //假动作技能， 使用参数控制上篮还是跳投
        Skill_Back3Point = (1 << 17),           //后跳三分
        Skill_Back2Point = (1 << 18),           //后跳中投
        Skill_BackDribble = (1 << 19),          //背打后撤步运球
        Skill_BackJamsDribble = (1 << 20),      //背打后撤步突破干扰
        Skill_HookShoot = (1 << 21),            //勾手投篮
        Skill_DriveFakeAction = (1 << 22),      //突破中假动作
        Skill_KobeFreeDunk = (1 << 23),         //歪脑扣篮
        Skill_DriveInDribble = (1 << 24),       //突破中运球技能
        Skill_KobeChangeHandDunk = (1 << 25),   //换手扣篮
        Skill_FreeLayup = (1 << 26),            //歪脑上篮
        Skill_Alleyoop = (1 << 27),             //挡拆后空接
        Skill_JumpLayup=(1<<28),                //收球，遇到篮筐上篮
        Skill_Alleyoop3Point = (1 << 29),       //挡拆后空接三分
        Skill_InBackDownDirveIn = (1 << 30),    //背身转突破篮下单外还是双外选择
        Skill_CutIn=(1ul<< 31),                 //空切
        Skill_AutoFaceup = (1ul << 32),         //背身背对篮筐自动背身
        Skill_BackDown = (1ul << 33),           //背打
        /// <summary>
        /// COUNT is not a bit. Its value 32 is the same as Skill_DriveIn_Pass (1 &lt;&lt; 5), so it
        /// must not go into a mask.
        /// </summary>
        COUNT = 32,
    }

    /// <summary>
    /// These are index values 0–2, with SKILLRANDOMCOUNT as the count. They are separate from the
    /// SkillRandom_1 bits.
    /// </summary>
    public enum SkillRandomType
    {
        G_DiveCatch = 0, //[潜水抢球]
        StealIn = 1, //[滑行抄截]
        F_Negative = 2, //[逆天扣篮]
        SKILLRANDOMCOUNT = 3,
    }

    public enum SkillRandom_1 : ulong
    { 
        //随机技能
        Skill_None = 0,   
        Skill_QuickSteal = (1ul << 0),          //快速抄截
        Skill_NegativeDunk = (1ul << 1),        //反身逆天扣篮
        Skill_PivotLayUp=(1ul << 2),            //中枢枢轴灌篮
        Skill_DiveCatch_Roll = (1ul << 3),      //潜水抢球后滚球
        Skill_DiveCatch_Glide = (1ul << 4),     //潜水抢球后滑铲
        Skill_PowerRebound = (1ul << 5),        //怪力篮板
        Skill_SuperBlock = (1ul << 6),          //毒瘤盖帽
        Skill_SuperTipinDunk = (1ul << 7),      //神仙竖指补扣
        /// <summary>
        /// COUNT 8 equals Skill_DiveCatch_Roll (1ul &lt;&lt; 3), so it is a count and not a flag.
        /// </summary>
        COUNT = 8,
    }

    /// <summary>
    /// These are indices 0–20, and SKILLREPEATCOUNT (21) is one past the last. Members marked as
    /// dropped keep their numbers, so later indices do not shift.
    /// </summary>
    public enum SkillRepeatType
    {
        C_GoalUnder_Dunk = 0, //[暴扣(禁用)]， 暂时废弃
        C_DriveIn_Dunk = 1, //[突破暴扣]， 暂时废弃
        C_GoalUnder_Shoot = 2, //[TOP(C)]
        C_GoalUnder_Layup = 3, //[停球上篮(C)]
        F_GoalUnder_Dunk = 4, //[FeelSoGood扣篮在抖M(F)]暂时废弃
        F_DirveIn_Dunk = 5, //[晃倒对手暴扣(F)]暂时废弃
        F_GoalDunk_Layup = 6, //[停球后仰上篮(F)]
        F_DirveIn_Layup = 7, //[欧文前后卡吊(F)]
        C_3Point_Shoot=8,//[三分(中)]
        F_3Point_Shoot = 9, //[三分(小)]
        G_3Point_Shoot = 10,//[三分(后)]
        G_2Point_Shoot = 11,//[中投(后)]
        G_GoalUnder_Layup = 12,//[后仰上篮(后)]
        C_DriveIn_Left=13,//[左拉拉(中)]
        C_DriveIn_Right=14,//[右拉拉(中)]
        F_DriveIn_Left=15,//[左拉拉(小)]
        F_DriveIn_Right=16,//[右拉拉(小)]
        G_DriveIn_Left=17,//[左拉拉(后)]
        G_DriveIn_Right=18,//[右拉拉(后)]
        DriveIn_Right=19,//[右侧突破类]模拟
        DriveIn_Left=20,//[左侧突破类]模拟
        SKILLREPEATCOUNT = 21,
    }

    /// <summary>
    /// Read as a mask, COUNT 13 equals Skill_DriveInBack2 | Skill_JayDunk | Skill_SideDunk (1 + 4 +
    /// 8), so keep it out of flag tests.
    /// </summary>
    public enum SkillRepeat_1 : ulong
    {
        
        //持球进攻B技能
        Skill_None = 0, 
        Skill_DriveInBack2 = (1 << 0),              //突破转身
        Skill_KobeDunk = (1 << 1),                  //科比扣篮
        Skill_JayDunk = (1 << 2),                   //杰伦扣篮
        Skill_SideDunk = (1 << 3),                  //横传扣篮
        Skill_EndingDunk = (1 << 4),                //谢幕扣篮
        Skill_WindmillDunk = (1 << 5),              //风车扣篮
        Skill_TomahawkDunk = (1 << 6),              //战斧扣篮
        Skill_KobeBack3Point = (1 << 7),            //科比后撤步三分
        Skill_BothHandDunk = (1 << 8),              //双手灌篮          
        Skill_BackChangeHandDunk = (1 << 9),        //背身换手扣篮          
        Skill_StrongPowerDunk = (1 << 10),          //补篮直接带篮筐下去
        Skill_LayUpSpinAndFadeAway = (1ul << 11),      //假动作转身后仰跳投
        Skill_LayUpFloatingAngledDrops = (1ul << 12),  //假动作环绕浮篮
        COUNT =13,  
      
    }
}
