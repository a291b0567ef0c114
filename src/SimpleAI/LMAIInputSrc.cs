namespace SimpleAI
{
    public static class LMAIInputSrc
    {
        /// <summary>
        /// The player's own input: ChangeAIInputSrc with it ends the drill.
        /// </summary>
        public const int LUA_COMMON_INPUT_SRC = (int)AIType.NONE;
    }
}
