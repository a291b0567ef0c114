using System.IO;

public static class ABHelper
{
    /// <summary>
    /// Deletes the cached copy of the resource at path, if there is one.
    /// </summary>
    public static void DeleteFile(string path)
    {
        string cachePath = ApplicationHelper.GetCombinePath(ABPathHelper.LocalCacheDataPath, path);
        if (File.Exists(cachePath))
            File.Delete(cachePath);
    }
}
