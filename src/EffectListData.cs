/*
 * Holds the file names for one EffectListType. Clear empties and then nulls the list, so the
 * instance cannot be reused.
 */
using System.Collections.Generic;


public class EffectListData
{
    public EffectListType effectType;
    public List<string> mFiles = new List<string>();

    public EffectListData()
    {
    }

    public EffectListData(EffectListType eType)
    {
        effectType = eType;
    }

    public void Clear()
    {
        mFiles.Clear();
        mFiles = null;
    }
}
