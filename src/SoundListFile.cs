/*
 * Groups SoundListData entries by type. Inserts and lookups scan the whole list for matching
 * types.
 */
using System.Collections.Generic;


public class SoundListFile
{
    public List<SoundListData> mSounds = new List<SoundListData>();

    public SoundListFile()
    {
    }

    /// <summary>
    /// Adds the name to every entry of the type. If no entry matches, the name is dropped.
    /// </summary>
    public void insertSoundFileName(SoundListType type, string name)
    {
        for (int i = 0; i < mSounds.Count; ++i)
        {
            if (mSounds[i].soundType != type)
                continue;

            mSounds[i].mFiles.Add(name);
        }
    }

    /// <summary>
    /// Returns the first matching entry's own list, not a new one, or null when none matches.
    /// </summary>
    public List<string> getSoundFiles(SoundListType type)
    {
        for (int i = 0; i < mSounds.Count; ++i)
        {
            if (mSounds[i].soundType == type)
                return mSounds[i].mFiles;
        }

        return null;
    }

    public void Clear()
    {
        for (int i = 0; i < mSounds.Count; ++i)
        {
            mSounds[i].Clear();
        }
        mSounds.Clear();
    }
}
