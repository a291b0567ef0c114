/*
 * Groups AnimListData entries by type. Inserts add a name to the entries of a matching type, and
 * lookups return that entry's own list, so callers see any later inserts.
 */
using System.Collections.Generic;


public class AnimListFile
{
    public List<AnimListData> mAnims = new List<AnimListData>();

    public AnimListFile()
    {
    }

    /// <summary>
    /// Adds the name to every entry whose type matches, so duplicate entries each get it. With no
    /// match the name is dropped silently, because entries are never created here.
    /// </summary>
    public void insertAnimFileName(AnimListType aType, bool bBundle, string name)
    {
        for (int i = 0; i < mAnims.Count; ++i)
        {
            AnimListData aData = mAnims[i];
            if (aData.animType != aType)
                continue;

            if (bBundle)
                aData.mBundles.Add(name);
            else
                aData.mFiles.Add(name);
        }
    }

    /// <summary>
    /// Returns the first matching entry's list object itself, or null when no entry has the type.
    /// </summary>
    public List<string> getAnimFileName(AnimListType type)
    {
        for (int i = 0; i < mAnims.Count; ++i)
        {
            AnimListData aData = mAnims[i];
            if (aData.animType == type)
                return aData.mFiles;
        }

        return null;
    }

    public List<string> getAnimBundleName(AnimListType type)
    {
        for (int i = 0; i < mAnims.Count; ++i)
        {
            AnimListData aData = mAnims[i];
            if (aData.animType == type)
                return aData.mBundles;
        }

        return null;
    }

    /// <summary>
    /// Each entry's lists are nulled before mAnims is emptied.
    /// </summary>
    public void Clear()
    {
        for (int i = 0; i < mAnims.Count; ++i)
        {
            mAnims[i].Clear();
        }
        mAnims.Clear();
    }
}
