using RalveRix;

/// <summary>
/// Game-wide switches for the player's actions, read by Character before each action and by Lua
/// through Lua_SkillConfig. The normal skills picked in the UI come in through InitFromUISkill.
/// </summary>
public static class SkillConfig
{
    public static bool Pass { get; private set; } = true;
    public static bool DirectPass { get; private set; } = true;
    public static bool Shoot { get; private set; } = true;
    public static bool DiveCatch { get; private set; } = true;
    public static bool Steal { get; private set; } = true;
    public static bool AllYoop { get; private set; } = true;
    public static bool DriveIn { get; private set; } = true;
    public static bool Block { get; private set; } = true;
    public static bool Dunk { get; private set; } = true;
    public static bool Rebound { get; private set; } = true;
    public static bool TipIn { get; private set; } = true;
    public static bool BoxOut { get; private set; } = true;
    public static bool Backdown { get; private set; } = true;
    public static bool Screen { get; private set; } = true;
    public static bool FaceUp { get; private set; } = true;
    public static bool TipOff { get; private set; } = true;
    public static bool Cut { get; private set; } = true;
    public static bool Disturb { get; private set; } = true;
    public static bool RequestBall { get; private set; } = true;
    public static bool TipOut { get; private set; } = true;
    public static bool OperationVersion { get; private set; }

    public static bool ConsoleBtn { get; set; }
    public static bool FPSText { get; set; }

    /// <summary>
    /// Cooldowns in seconds, as Character.MotionBackDownBlock.cs has them (BackDownCD_TIME...), and the
    /// time elapsed on each.
    /// </summary>
    public static float BackDownCD { get; private set; } = 3f;
    public static float BackDownCDElapsedTime { get; private set; }
    public static float DirveInCD { get; private set; } = 2f;
    public static float DirveInCDElapsedTime { get; private set; }
    public static float CutInCD { get; private set; } = 1.5f;
    public static float CutInCDElapsedTime { get; private set; }
    public static float RequestBallCD { get; private set; } = 1.5f;
    public static float RequestBallCDElapsedTime { get; private set; }

    static readonly SkillNormal_1[] DriveInSkills =
    {
        SkillNormal_1.Skill_DriveIn_Pass, SkillNormal_1.Skill_DriveInLayup, SkillNormal_1.Skill_DriveFakeAction,
        SkillNormal_1.Skill_DriveInDribble
    };
    static ulong mSkillNormal;
    static int mNextDriveIn;

    public static bool FreeLayup
    {
        get { return (mSkillNormal & (ulong)SkillNormal_1.Skill_FreeLayup) != 0; }
    }

    public static bool LayUp
    {
        get { return (mSkillNormal & (ulong)SkillNormal_1.Skill_JumpLayup) != 0; }
    }

    /// <summary>
    /// Takes the player's normal-skill mask (SkillNormal_1 bits) and starts the drive-in skills
    /// over from the first.
    /// </summary>
    public static bool InitFromUISkill(ulong skillNormal)
    {
        mSkillNormal = skillNormal;
        mNextDriveIn = 0;
        return true;
    }

    /// <summary>
    /// The drive-in skills of the mask in turn, one a call; Skill_None when the mask has none.
    /// </summary>
    public static ulong GetNextDriveInSkill()
    {
        for (int i = 0; i < DriveInSkills.Length; i++)
        {
            SkillNormal_1 skill = DriveInSkills[(mNextDriveIn + i) % DriveInSkills.Length];
            if ((mSkillNormal & (ulong)skill) != 0)
            {
                mNextDriveIn = (mNextDriveIn + i + 1) % DriveInSkills.Length;
                return (ulong)skill;
            }
        }
        return (ulong)SkillNormal_1.Skill_None;
    }
}
