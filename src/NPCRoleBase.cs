/// <summary>
/// A computer-played role (Table_NPCRole) and its model.
/// </summary>
public class NPCRoleBase : table_csharp_interface
{
    public uint roleID;
    public int modelID;
    public int needSex;
    public float modelScale;

    /// <summary>
    /// Convert turns a missing (null) cell into 0 for each of the four columns. roleID is returned
    /// as the row key.
    /// </summary>
    public uint Load(SLua.LuaTable table)
    {
        roleID = System.Convert.ToUInt32(table["roleID"]);
        modelID = System.Convert.ToInt32(table["modelID"]);
        needSex = System.Convert.ToInt32(table["needSex"]);
        modelScale = System.Convert.ToSingle(table["modelScale"]);
        return roleID;
    }
}
