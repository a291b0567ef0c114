/// <summary>
/// Gives CGameRoot's current state as an EStateType through one read-only static property.
/// </summary>
public static class GameStateManager
{
    public static EStateType CurStateType
    {
        get { return CGameRoot.CurState; }
    }
}
