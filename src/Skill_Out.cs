using RalveRix;

/// <summary>
/// The skill bits that shot selection tests with isSkillFitOut, under the names of the moves they
/// unlock.
/// </summary>
public static class Skill_Out
{
    public const ulong DriveInShoot = (ulong)SkillNormal_1.Skill_DriveInLayup;
    public const ulong PostAndNegativeLeftMove = (ulong)SkillNormal_1.Skill_HookShoot;
    public const ulong DriveInTurn180 = (ulong)SkillNormal_1.Skill_Back2Point;
    public const ulong MoveMiddleTurn180 = (ulong)SkillNormal_1.Skill_Back3Point;
    public const ulong DrivePushDunk = (ulong)SkillNormal_1.Skill_JumpLayup;
    public const ulong PostAndGoalDunk = (ulong)SkillRandom_1.Skill_NegativeDunk;
    public const ulong DriveInPivot = (ulong)SkillRandom_1.Skill_PivotLayUp;
}
