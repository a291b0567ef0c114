/// <summary>
/// The key codes that InputSys posts and Character.GenerateState reads: 1 to 8 are the move
/// directions (the yaw 0, 180, 270, 90, 315, 45, 225 and 135 of Character.GetMoveKeyInputDir),
/// the rest are the buttons. KEYCODE_D_, KEYCODE_D_D and KEYCODE_D_S go with a D or S press.
/// </summary>
public enum KeyCodeType
{
    KEYCODE_INVALID = 0,
    KEYCODE_UP = 1,
    KEYCODE_DOWN = 2,
    KEYCODE_LEFT = 3,
    KEYCODE_RIGHT = 4,
    KEYCODE_A = 9,
    KEYCODE_S = 10,
    KEYCODE_D = 11,
    KEYCODE_W = 12,
    KEYCODE_F = 13,
    KEYCODE_Q = 16,
    KEYCODE_E = 17,
    KEYCODE_D_ = 19,
    KEYCODE_D_D = 20,
    KEYCODE_D_S = 21,
    JS_CENTER = 22,
}

public static class KeyMapping
{
    public const int Disturb = (int)KeyCodeType.KEYCODE_A;
    public const int Shoot_Tiger = (int)KeyCodeType.KEYCODE_F;
}

public static class KEYS
{
    public const int KB_JUMPFRONT = (int)KeyCodeType.KEYCODE_W;
}

public enum EKeyNum
{
    UM_GUARD = (int)KeyCodeType.KEYCODE_A,
}

public enum SkillKeyEnum
{
    ANY_LAYUP = (int)KeyCodeType.KEYCODE_F,
}
