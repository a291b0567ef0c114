/*
 * Loads asset bundles through WWW, from a local file or a URL, and registers each with ABManager
 * under the request's mPath. Unlike the base download, there is no timeout or stall check.
 * Failures are only marked, and the base class's UpdateLoadState recovers them.
 */
using System.Collections;
using UnityEngine;

public class BundleRequestManager : DefaultRequestManager
{
    public override IEnumerator DownLoadCo(ABRequest request)
    {
        using (new CDownLoadCntHolder())
        {
            request.mWWW = new WWW(request.mUrlPath.Contains("://") ? request.mUrlPath : "file://" + request.mUrlPath);

            while (!request.mWWW.isDone && string.IsNullOrEmpty(request.mWWW.error))
            {
                yield return null;
            }

            if (!string.IsNullOrEmpty(request.mWWW.error))
            {
                // A local-file failure becomes CacheLoadError, which UpdateLoadState answers by
                // deleting the file and downloading it again from the web.
                request.mLoadState = request.mUrlPath.Contains("://") ? ELoadState.WebDownLoadError : ELoadState.CacheLoadError;
            }
            else
            {
                LoadObject(request);
                request.LoadDone();
            }
        }
    }

    public override void LoadObject(ABRequest request)
    {
        if (!ABHelper.FileInCache(request.mPath))
        {
            ABHelper.CacheFile(request, request.mWWW.bytes);
        }

        //需要依赖关系一个个加载
        AssetBundle bundle = null;

        //ios 不能压缩assetbundle
        if (request.mUrlPath.Contains(CGameCfg.ChannelFile) 
            || request.mUrlPath.Contains(VersionFileManager.RemoteBaseMD5File) 
            || request.mUrlPath.Contains(VersionFileManager.RemoteDiffMD5File))
        {
            bundle = AssetBundle.CreateFromFile(request.mUrlPath);
        }
        else
        {
            bundle = AssetBundle.CreateFromMemoryImmediate(request.mWWW.bytes);
        }

        // A null bundle is only logged and never registered, yet DownLoadCo still calls LoadDone
        // afterwards.
        if (bundle == null)
        {
            Debug.LogError("下载错误" + request.mPath);
            return;
        }

        //加载进来
        ABManager.Instance.AddLoadedBundle(request.mPath, bundle);
    }
}
