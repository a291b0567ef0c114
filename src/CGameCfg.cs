/// <summary>
/// Where the game fetches its channel XML and resources from.
/// </summary>
public static class CGameCfg
{
    public static string UrlBasePath = "http://127.0.0.1";
    public static string ChannelFile = "ChannelConfig.xml";
    public static bool DoPathHash = false;
}
