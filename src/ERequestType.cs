/// <summary>
/// Which request manager serves a request: DEFAULT keeps the bytes, PRELOAD stores them in the
/// cache, BUNDLE loads a local bundle into ABManager, ICON makes a texture of an icon bundle.
/// </summary>
public enum ERequestType
{
    DEFAULT,
    PRELOAD,
    BUNDLE,
    ICON,
}
