/// <summary>
/// Whose ball effect shows: none, mine, a teammate's, or an enemy's.
/// </summary>
public enum BallEffect
{
    None,
    BallEffectMe,
    BallEffectTeammate,
    BallEffectEnemy,
}
