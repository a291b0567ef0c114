/// <summary>
/// How an animation plays: paused, at once, or over a range.
/// </summary>
public enum ANIMPLAYMODE
{
    PauseMode,
    ImmediatePlayMode,
    RangePlayMode
}
