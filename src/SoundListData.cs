/*
 * Holds the file names for one SoundListType. Clear empties and then nulls the list, so the
 * instance cannot be reused.
 */
using System.Collections.Generic;


public class SoundListData
{
    public SoundListType soundType;
    public List<string> mFiles = new List<string>();

    public SoundListData()
    {
    }

    public SoundListData(SoundListType sType)
    {
        soundType = sType;
    }

    public void Clear()
    {
        mFiles.Clear();
        mFiles = null;
    }
}
