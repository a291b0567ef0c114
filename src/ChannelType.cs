/// <summary>
/// Keys channel entries; Default, its only member, has value zero.
/// </summary>
public enum ChannelType
{
    Default,
}
