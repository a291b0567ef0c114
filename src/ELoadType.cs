/// <summary>
/// Two values, Effect (0) and Sound (1); default(ELoadType) is Effect.
/// </summary>
public enum ELoadType
{
    Effect,
    Sound,
}
