using System.Collections.Generic;

/// <summary>
/// A part of an avatar (Table_Avatar): its sex, part slot and resource; coverTypeList names the
/// part slots it covers.
/// </summary>
public class AvatarBase : table_csharp_interface
{
    public int dwID;
    public int bSex;
    public int bPartType;
    public string resourceName;
    public int bFitNude;
    public List<int> coverTypeList = new List<int>();

    public uint Load(SLua.LuaTable table)
    {
        dwID = System.Convert.ToInt32(table["dwID"]);
        bSex = System.Convert.ToInt32(table["bSex"]);
        bPartType = System.Convert.ToInt32(table["bPartType"]);
        resourceName = table["resourceName"] as string;
        bFitNude = System.Convert.ToInt32(table["bFitNude"]);
        SLua.LuaTable coverTypeListTable = table["coverTypeList"] as SLua.LuaTable;
        if (coverTypeListTable != null)
        {
            for (int i = 1; i <= coverTypeListTable.length(); i++)
            {
                coverTypeList.Add(System.Convert.ToInt32(coverTypeListTable[i]));
            }
            coverTypeListTable.Dispose();
        }
        return (uint)dwID;
    }
}
