// Stand-in for the Bugly crash-report SDK: it keeps the app id and settings it is given and reports nothing.
public static class BuglyAgent
{
    private static string sAppId;
    private static bool sDebugMode;
    private static bool sExceptionHandlerEnabled;

    public static void ConfigDebugMode(bool enable)
    {
        sDebugMode = enable;
    }

    public static void InitWithAppId(string appId)
    {
        sAppId = appId;
    }

    public static void EnableExceptionHandler()
    {
        sExceptionHandlerEnabled = true;
    }
}
