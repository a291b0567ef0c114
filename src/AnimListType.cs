/// <summary>
/// The animation list kinds: UI, pre-match and match animations.
/// </summary>
public enum AnimListType
{
    Type_UIAnim,
    Type_PreMatchAnim,
    Type_MatchAnim,
}
