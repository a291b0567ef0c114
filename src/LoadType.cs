/// <summary>
/// A load mode with a single value, Syn.
/// </summary>
public enum LoadType
{
    Syn,
}
