/// <summary>
/// Six look modes: along a path, at a target, as a target, edited, or fixed.
/// </summary>
public enum LookType
{
    LookAlongPath,
    LookTarget,
    LookAsTarget,
    LookEdit,
    Fixed,
    FixedFromOnePos,
}
