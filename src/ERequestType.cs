public enum ERequestType
{
    DEFAULT,
    PRELOAD,
}
