/// <summary>
/// The game's bundles: one is unloaded only once at most one instance still refers to it.
/// </summary>
public class ABManager : CustomABManager
{
    public static ABManager Instance
    {
        get { return SingletonO<ABManager>.Instance; }
    }
}
