/// <summary>
/// A replay kind with one member, SMashDunkThreePointer, valued zero.
/// </summary>
public enum ReplayType
{
    SMashDunkThreePointer,
}
