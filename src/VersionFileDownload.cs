using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Downloads the files of a version list into the local cache, one after another.
/// </summary>
public class VersionFileDownload : SingletonO<VersionFileDownload>
{
    private List<FileVer> mFiles = new List<FileVer>();
    private Action<float> mOnProgress;
    private Dictionary<string, FileVer> mVersions;

    /// <summary>
    /// True when the cache has no copy of the file or a copy of another size.
    /// </summary>
    public static bool CheckIsNeedDownload(FileVer ver)
    {
        FileInfo info = new FileInfo(ApplicationHelper.GetCombinePath(ABPathHelper.LocalCacheDataPath, ver.mPath));
        return !info.Exists || info.Length != ver.mSize;
    }

    /// <summary>
    /// The share of the loading bar the download may fill, drawn anew each time.
    /// </summary>
    public static float RandMax()
    {
        return UnityEngine.Random.Range(0.5f, 1.0f);
    }

    public void InitDownloadInfo(List<FileVer> files, Action<float> onProgress, Dictionary<string, FileVer> versions)
    {
        mFiles = files;
        mOnProgress = onProgress;
        mVersions = versions;
    }

    /// <summary>
    /// A file that fails to download is left with mHasDown false and dropped from the version
    /// list, so the saved list asks for it again next time.
    /// </summary>
    public IEnumerator DownLoadCo()
    {
        for (int i = 0; i < mFiles.Count; i++)
        {
            FileVer ver = mFiles[i];
            using (WWW www = new WWW(ABPathHelper.GetUrlRealPath(ver.mPath, ver.mIsBase)))
            {
                while (!www.isDone)
                    yield return null;
                if (string.IsNullOrEmpty(www.error))
                {
                    string cachePath = ApplicationHelper.GetCombinePath(ABPathHelper.LocalCacheDataPath, ver.mPath);
                    Directory.CreateDirectory(Path.GetDirectoryName(cachePath));
                    File.WriteAllBytes(cachePath, www.bytes);
                    ver.mHasDown = true;
                }
                else if (mVersions != null)
                {
                    mVersions.Remove(ver.mPath);
                }
            }
            if (mOnProgress != null)
                mOnProgress((float)(i + 1) / mFiles.Count);
        }
    }

    public void Clear()
    {
        mFiles = new List<FileVer>();
        mOnProgress = null;
        mVersions = null;
    }
}
