/// <summary>
/// Whether a queued KeyEvent is a press or a release, as InputSys posts them.
/// </summary>
public enum KeyEventType
{
    EVENT_KEY_DOWN,
    EVENT_KEY_UP,
}
