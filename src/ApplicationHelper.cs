using System.IO;
using UnityEngine;

public static class ApplicationHelper
{
    /// <summary>
    /// Set when the channel XML asks a newer app than this one; the game then only offers the
    /// update at ForceUpdateUrl.
    /// </summary>
    public static bool IsForceUpdate;
    public static string ForceUpdateUrl = string.Empty;
    public static bool isLoadOver;
    public static bool GuideState;
    public static bool CurrentPlayState;
    public static bool ControlBlock;
    public static bool IsOpenDefenceArea;
    public static float DefenceDistance;
    public static Vector3 ReboundBallPos;

    public static string GetCombinePath(string path1, string path2)
    {
        return Path.Combine(path1, path2).Replace('\\', '/');
    }

    public static void ShowMsg(string msg)
    {
        Debug.Log(msg);
    }
}
