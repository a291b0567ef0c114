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
}
