/// <summary>
/// The buttons of the match settings. MatchSys reads them from the key queue, where KEY_REPLAY
/// switches the camera, so they are numbered apart from every KeyCodeType.
/// </summary>
public enum SettingsKeys
{
    KEY_MOVE = 100,
    KEY_SPEED,
    KEY_SHOOT,
    KEY_CROSSOVER,
    KEY_PASS,
    KEY_GUARD,
    KEY_TAKEOVER,
    KEY_STEAL,
    KEY_BLOCK,
    KEY_AUTO,
    KEY_CONTOLL,
    KEY_EXPLOIT,
    KEY_PIVOT,
    KEY_FAKE,
    KEY_CROSSOVER_FAKEAREOUND,
    KEY_SWITCH,
    KEY_LAYUP,
    KEY_TIMEOUT,
    KEY_ASSIST,
    KEY_REPLAY,
}
