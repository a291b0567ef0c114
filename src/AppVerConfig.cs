/// <summary>
/// The version number of this build of the app.
/// </summary>
public static class AppVerConfig
{
    public static int AppVer = 1;

    public static int GetAppVer(ChannelType channel)
    {
        return AppVer;
    }
}
