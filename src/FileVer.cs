/// <summary>
/// One line of a version list: a resource path under the cache, its MD5 and size, and whether it
/// comes from the base pack or the diff.
/// </summary>
public class FileVer
{
    public string mPath;
    public string mMD5;
    public int mSize;
    public bool mIsBase;
    public bool mHasDown;

    public FileVer(string path, string md5, int size, bool isBase, bool hasDown)
    {
        mPath = path;
        mMD5 = md5;
        mSize = size;
        mIsBase = isBase;
        mHasDown = hasDown;
    }
}
