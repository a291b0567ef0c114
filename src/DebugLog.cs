/*
 * Six static helpers that each pass their argument straight to Debug.Log; only LogRzh accepts any
 * object rather than a string.
 */
using UnityEngine;

public static class DebugLog
{
    public static void Log(string msg)
    {
        Debug.Log(msg);
    }

    public static void Logqs(string msg)
    {
        Debug.Log(msg);
    }

    public static void LogLXX(string msg)
    {
        Debug.Log(msg);
    }

    public static void Logwp(string msg)
    {
        Debug.Log(msg);
    }

    public static void LogZalvevia(string msg)
    {
        Debug.Log(msg);
    }

    public static void LogRzh(object msg)
    {
        Debug.Log(msg);
    }
}
