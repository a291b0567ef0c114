/// <summary>
/// Names three play states: PlayMode, PauseMode and FinishMode, valued zero to two.
/// </summary>
public enum MagicPlayMode
{
    PlayMode,
    PauseMode,
    FinishMode
}
