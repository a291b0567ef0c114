/// <summary>
/// Two values, Game (0) and MagicEditor (1), numbered in declaration order.
/// </summary>
public enum EGameRootCfgType
{
    Game,
    MagicEditor,
}
