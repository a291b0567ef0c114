/*
 * Holds, for one AnimListType, two name lists: plain files and bundles. Clear empties and then
 * nulls both lists, so a cleared instance cannot take names again.
 */
using System.Collections.Generic;


public class AnimListData
{
    public AnimListType animType;
    public List<string> mFiles = new List<string>();
    public List<string> mBundles = new List<string>();

    public AnimListData()
    {
    }

    public AnimListData(AnimListType aType)
    {
        animType = aType;
    }

    public void Clear()
    {
        mFiles.Clear();
        mFiles = null;
        mBundles.Clear();
        mBundles = null;
    }
}
