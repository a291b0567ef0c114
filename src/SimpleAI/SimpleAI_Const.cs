namespace SimpleAI
{
    ///<description>//枚举注意点，1，只能新增，免得修改之后对之前的保存数据有影响  2，保持连续可以用count直接进行循环，中间空出来对应区域便于以后增加  example：NPCSTATIONAI = 200  NoneAI = 202</description>
    public enum AIType
    {
        NONE,               //None
        BASEAI,             //基础AI
        CHARGEAI,           //冲锋AI
        MOVEAI,             //移动AI
        SHOOTAI,            //投篮AI
        PASSAI,             //传球AI
        DIRVEINAI,          //上篮AI
        STEALAI,            //抢断AI
        /// <summary>
        /// Each explicit value pins a group, since stored data keeps these numbers. Inserting
        /// mid-group shifts every later member in that group.
        /// </summary>
        HOOKSHOOT = 10,       //勾手命中
        DOUBLECLUTCHSHOOT,   //晃投
        TIPSHOT,   //打板
        VIGOROUSLYDRIBBLINGBREAKTHROUGH,   //大力运球突破
        FILLTHEAIRBUTTON,   //填空
        ACTUALSITUATIONTURNED,   //实战转圈
        BREAKTHROUGHTHEFAKEACTION,  //突破之假动作系列
        FREEDUNK,  //勾手自由灌篮
        BACKTHECIC,  //背后绕环
        DRIBBLINGBACK,   //运球back
        RETREATDRIBBLING,   //后撤步运球
        DRIVINGLAYUP,   //砍底线接勾手上篮
        BACKTHREEPOINTS,   //背后三分
        ARBITRARYLAYUP,   //任意上篮
        FANCYDUNK = 24,   //花式扣篮
        FANCYLAYUP,   //花式上篮
        FANCYCROSSOVER,   //花式过人
        FANCYSHOOTING,   //花式投篮
        SUPERDRIBBLINGBREAKTHROUGH,   //超级运球突破

        STICKOTHER = 40,     //粘防
        INTERFERENCE,       //干扰
        BLOCKOUT,           //堵截
        BLOCKSSTEALS,       //防止传切
        INTERIORPOINTSTHEBALL, //补篮
        GROUNDSAVE, //地面球救球


        SHIELD = 60,      //卡位

        AFTERPASSING,     //传球之后
        FAKEACTION,       //假动作
        MOVEMENTINPASSING,//传球过程中

        LayUp = 70,          //上篮

        REBOUNDAI = 80,        //篮板AI
        BLOCKAI,          //封盖AI
        CROSSOVERTRAIN,   //练习AI
 

        /// <summary>
        /// Count is CROSSOVERTRAIN plus one, so 83, not the number of members. A loop up to it also
        /// meets unnamed gap values such as 8, 29 or 46.
        /// </summary>
        count,              //计数标识目前主流程的AI数量
    };

    public enum TargetDirection
    {
        None,               //没有方向目标
        Up,                 //正前方
        Down,               //后方
        Left,               //左侧
        Right,              //右侧
        /// <summary>
        /// Max is 5, one past Right.
        /// </summary>
        Max
    }
    public enum AroundDir
    {
        None,
        /// <summary>
        /// Min and Max give the turning range 1..2 inclusive, with None outside it.
        /// </summary>
        Min,
        Left = Min,                //以敌人视角转向左
        Right,                     //以敌人视角转向右
        Max= Right,
    }
    public enum KEYDIR
    {
        NONE,
        LEFT,
        RIGHT,
        FORWARD,
        BEHIND
    }

 }
