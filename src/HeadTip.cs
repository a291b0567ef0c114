/// <summary>
/// Five head tip kinds: nice pass, active defence, get ball, free space, request ball.
/// </summary>
public enum HeadTip
{
    NicePass,
    ActiveDefence,
    GetBall,
    FreeSpace,
    RequestBall,
}
