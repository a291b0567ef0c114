// Stand-in for the Bugly crash-report SDK: it takes the app id and settings it is given and reports nothing.
public static class BuglyAgent
{
    public static void ConfigDebugMode(bool enable)
    {
    }

    public static void InitWithAppId(string appId)
    {
    }

    public static void EnableExceptionHandler()
    {
    }
}
