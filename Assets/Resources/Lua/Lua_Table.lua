-- The game's data tables, each a list of rows; C# reads them through BridgingClass.GetLuaTable
-- (TableMgrSys) and Lua_Table.Table_RoleColor (AvatarSkinData).
Lua_Table = {
    Table_Avatar = {
        { dwID = 101, bSex = 1, bPartType = 2, resourceName = "m_1_body_101", bFitNude = 0, coverTypeList = {} },
        { dwID = 102, bSex = 1, bPartType = 4, resourceName = "m_1_hair_102", bFitNude = 0, coverTypeList = {} },
        { dwID = 103, bSex = 1, bPartType = 3, resourceName = "m_1_head_103", bFitNude = 0, coverTypeList = {} },
        { dwID = 104, bSex = 1, bPartType = 2, resourceName = "m_1_jersey_104", bFitNude = 1, coverTypeList = { 2 } },
        { dwID = 201, bSex = 2, bPartType = 2, resourceName = "f_1_body_201", bFitNude = 0, coverTypeList = {} },
        { dwID = 202, bSex = 2, bPartType = 4, resourceName = "f_1_hair_202", bFitNude = 0, coverTypeList = {} },
        { dwID = 203, bSex = 2, bPartType = 3, resourceName = "f_1_head_203", bFitNude = 0, coverTypeList = {} },
        { dwID = 204, bSex = 2, bPartType = 2, resourceName = "f_1_jersey_204", bFitNude = 1, coverTypeList = { 2 } },
    },
    Table_Model = {
        { modelID = 1, mSex = 1, mParts = { 101, 102, 103 } },
        { modelID = 2, mSex = 2, mParts = { 201, 202, 203 } },
    },
    Table_Role = {
        { roleID = 1, modelID = 1, needSex = 1, modelScale = 1.0, headIcon = 1 },
        { roleID = 2, modelID = 2, needSex = 2, modelScale = 0.95, headIcon = 2 },
    },
    Table_NPCRole = {
        { roleID = 1001, modelID = 1, needSex = 1, modelScale = 1.05 },
    },
    Table_Costume = {
        { id = 1, ArtResource = 104 },
        { id = 2, ArtResource = 204 },
    },
    Table_SkillAnimation = {
        { skillID = 1010101, aniName = "m_stand_none" },
        { skillID = 1010102, aniName = "m_stand_left" },
        { skillID = 1140401, aniName = "m_layup_free" },
        { skillID = 1050103, aniName = "m_shoot_normal" },
        { skillID = 1050104, aniName = "m_shoot_normal_fake" },
        { skillID = 2010101, aniName = "f_stand_none" },
        { skillID = 2010102, aniName = "f_stand_left" },
        { skillID = 2140401, aniName = "f_layup_free" },
    },
    Table_skill = {
        { id = 10005, SkillAnimation = 1140401, AnimationDistanceX = 0.0, AnimationDistanceY = 2.0, AnimationType = 2, CameraType = 1, IsInterval = 1 },
    },
    Table_SkillShow = {
        { iconID = 10005 },
    },
    Table_Movie = {
        { id = 1 },
    },
    Table_BGMlist = {
        { id = 1, Music = "resources/music/login01" },
        { id = 2, Music = "resources/music/hall01" },
        { id = 3, Music = "resources/music/match_01" },
        { id = 4, Music = "resources/music/match_02" },
    },
    Table_Language = {
        { id = 1, ZH = "好球！" },
        { id = 149, ZH = "防守时要跟紧对手" },
    },
    Table_CoachSkillType = {
        { id = 101, coachTypeName = "扣篮释放" },
        { id = 134, coachTypeName = "运球丢球" },
    },
    Table_AndroidDestroy = {
        { id = 1 },
    },
    Table_LoadingTips = {
        { id = 1, text = "空位后的投篮是非常精准的噢！" },
        { id = 2, text = "抢到篮板就能再次进攻" },
    },
    Table_MatchSound = {
        { id = 42, Sound = "resources/sound/ui/btn_click,resources/sound/ui/btn_close" },
        { id = 43, Sound = "resources/sound/guide/guide_1,resources/sound/guide/guide_2" },
        { id = 44, Sound = "resources/sound/match/buzzer" },
        { id = 46, Sound = "resources/sound/match/hurry_up" },
        { id = 47, Sound = "resources/sound/cv/cv_a/easy,resources/sound/cv/cv_b/easy" },
        { id = 48, Sound = "resources/sound/cv/cv_a/careful,resources/sound/cv/cv_b/careful" },
        { id = 49, Sound = "resources/sound/match/countdown" },
        { id = 50, Sound = "resources/sound/match/go" },
    },
    Table_CharacterVoice = {
        { id = 1, Point = "point_1,point_2", Gratitude = "thanks_1", Touch = "m_click,m_choose,m_choose_2" },
        { id = 2, Point = "point_3", Gratitude = "thanks_2", Touch = "f_click,f_choose,f_choose_2" },
    },
    Table_BasicRule = {
        { newbieId = 1, bShowReboundArea = 1, bFixedDefenceArea = 0, ShootLineSection = 2, CollisionProb = "0.5,0.5",
          GoalUnderDunkProb = "1,30#2,70", CloseDunkProb = "", DirveInDunkProb = "1,20", bNeedPivotShoot = 0, bShouldCloseUpShoot = 1 },
    },
    Table_UpdatesNotice = {
        { id = 1 },
    },
    Table_RoleColor = {
        { id = 1, ColorName = "light", Contrast = 1.0, Saturation = 1.0, Lightness = 1.0, R = 1.0, G = 0.9, B = 0.8 },
        { id = 2, ColorName = "dark", Contrast = 1.1, Saturation = 0.9, Lightness = 0.7, R = 0.6, G = 0.45, B = 0.35 },
    },
}
