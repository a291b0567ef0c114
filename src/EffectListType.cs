/// <summary>
/// Five effect list kinds: a base one, a UI one and three match ones.
/// </summary>
public enum EffectListType
{
    Type_Base,
    Type_UI,
    Type_Match,
    Type_MatchPVP,
    Type_MatchGuide,
}
