/// <summary>
/// Head sprites for Character.StartTweenSprite, numbered as MatchTips.TweenSprite.
/// </summary>
public enum TweenSpriteType
{
    TST_Basketball = (int)MatchTips.TweenSprite.PerfectRebound,
}
