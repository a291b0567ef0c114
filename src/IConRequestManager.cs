/*
 * Downloads an icon bundle and always writes its bytes to the cache. It then builds the bundle in
 * memory and takes its texture into mObject, naming it after the file. Any exception in the bundle
 * step is logged and swallowed, and the base DownLoadCo still calls LoadDone.
 */
using System.IO;
using UnityEngine;

public class IConRequestManager :DefaultRequestManager
{
    public override void LoadObject(ABRequest request)
    {
        ABHelper.CacheFile(request, request.mWWW.bytes);
        try
        {
           
            AssetBundle bundle = AssetBundle.CreateFromMemoryImmediate(request.mWWW.bytes);

            if (bundle != null)
            {
                LoadedAssetBundle bundle2 = ABManager.Instance.AddLoadedBundle(request.mPath, bundle);
                if (bundle2 != null)
                {
                    bundle2.MapAssets();
                    request.mObject = bundle2.LoadAsset(string.Empty);
                    // Example: mPath "icons/hero_01.ab" yields the texture name "hero_01".
                    string result = Path.GetFileName(request.mPath);
                    result = Path.GetFileNameWithoutExtension(result);
                    ((Texture2D)request.mObject).name = result;
                    bundle2.UnLoadBundle(false);
                }
            }
        }
        catch (System.Exception ex)
        {
            Debug.Log("LoadObjImage error : " + ex.ToString()+" assetname : "+ request.mPath);
        }
    }
}
