/// <summary>
/// Downloaded files are only written to the local cache, never loaded.
/// </summary>
public class PreloadRequestManager : DefaultRequestManager
{
    public override void LoadObject(ABRequest request)
    {
        ABHelper.CacheFile(request, request.mWWW.bytes);
    }
}
