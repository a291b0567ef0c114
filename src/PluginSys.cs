/// <summary>
/// The bridge to the device plug-ins that report ping, battery and Wi-Fi. The stand-in player has
/// no such plug-ins, so there is nothing to refresh.
/// </summary>
public class PluginSys : SingletonO<PluginSys>
{
    public void Refresh()
    {
    }
}
