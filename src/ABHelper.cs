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

    /// <summary>
    /// Seconds a download may take: the connect time plus the request's size at the lowest speed
    /// (DefaultRequestManager.cMinDownloadSpeed2G, in KB/s).
    /// </summary>
    public static float GetDownLoadLimitTime(ABRequest request)
    {
        return DefaultRequestManager.cMaxDownloadConnectTime + request.mFileSize / 1024f / DefaultRequestManager.cMinDownloadSpeed2G;
    }

    public static bool FileInCache(string path)
    {
        return File.Exists(ApplicationHelper.GetCombinePath(ABPathHelper.LocalCacheDataPath, path));
    }

    /// <summary>
    /// Stores the bytes as the cached copy of the request's resource (request.mPath).
    /// </summary>
    public static void CacheFile(ABRequest request, byte[] bytes)
    {
        string cachePath = ApplicationHelper.GetCombinePath(ABPathHelper.LocalCacheDataPath, request.mPath);
        Directory.CreateDirectory(Path.GetDirectoryName(cachePath));
        File.WriteAllBytes(cachePath, bytes);
    }
}
