public partial class Character
{
    public static class eEVENT
    {
        /// <summary>
        /// Turns the D key code into an event id by an int cast.
        /// </summary>
        public const int INPUT_D = (int)KeyCodeType.KEYCODE_D_;
    }
}
