/*
 * Fills one model row from a Lua table: its id, sex and part list. Load returns modelID as the row
 * key.
 */
using System.Collections.Generic;

/// <summary>
/// A model (Table_Model): its sex and its default parts (AvatarBase ids).
/// </summary>
public class ModelBase : table_csharp_interface
{
    public uint modelID;
    public int mSex;
    public List<int> mParts = new List<int>();

    public uint Load(SLua.LuaTable table)
    {
        modelID = System.Convert.ToUInt32(table["modelID"]);
        mSex = System.Convert.ToInt32(table["mSex"]);
        SLua.LuaTable mPartsTable = table["mParts"] as SLua.LuaTable;
        if (mPartsTable != null)
        {
            // Lua arrays start at 1, so i runs from 1 to length. A missing mParts cell leaves the
            // list empty, and each Load appends to the existing list.
            for (int i = 1; i <= mPartsTable.length(); i++)
            {
                mParts.Add(System.Convert.ToInt32(mPartsTable[i]));
            }
            mPartsTable.Dispose();
        }
        return modelID;
    }
}
