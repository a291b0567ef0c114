/// <summary>
/// The states that CGameRoot.CurState holds, which GameStateManager.CurStateType hands out.
/// </summary>
public enum EStateType
{
    PreLoad,
    Login,
    Initial,
    PreMatch,
    Match,
}
