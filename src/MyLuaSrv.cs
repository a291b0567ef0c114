/// <summary>
/// The game's Lua service. No Lua state runs yet, so GC has nothing to collect.
/// </summary>
public class MyLuaSrv : SingletonO<MyLuaSrv>
{
    public void GC()
    {
    }
}
