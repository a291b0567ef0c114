namespace RalveRix
{
    public static class ConstEX
    {
        /// <summary>
        /// Head-tip sprites, numbered as MatchTips.TweenSprite.
        /// </summary>
        public enum ID
        {
            StealHeadTip = (int)MatchTips.TweenSprite.PerfectSteal,
        }
    }
}
