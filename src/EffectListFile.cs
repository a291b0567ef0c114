/*
 * Groups EffectListData entries by type. Inserts and lookups scan the whole list for matching
 * types.
 */
using System.Collections.Generic;


public class EffectListFile
{
    public List<EffectListData> mEffects = new List<EffectListData>();

    public EffectListFile()
    {
    }

    /// <summary>
    /// Adds the name to every entry of the type. If no entry matches, the name is dropped.
    /// </summary>
    public void insertEffectFileName(EffectListType type, string name)
    {
        for (int i = 0; i < mEffects.Count; ++i)
        {
            if (mEffects[i].effectType != type)
                continue;

            mEffects[i].mFiles.Add(name);
        }
    }

    /// <summary>
    /// Returns the first matching entry's own list, so later inserts show through it, or null when
    /// none matches.
    /// </summary>
    public List<string> getEffectFiles(EffectListType type)
    {
        for (int i = 0; i < mEffects.Count; ++i)
        {
            if (mEffects[i].effectType == type)
                return mEffects[i].mFiles;
        }

        return null;
    }

    public void Clear()
    {
        for (int i = 0; i < mEffects.Count; ++i)
        {
            mEffects[i].Clear();
        }
        mEffects.Clear();
    }
};
