/// <summary>
/// A playable role (Table_Role): its model, sex, scale and head icon.
/// </summary>
public class RoleBase : table_csharp_interface
{
    public uint roleID;
    public int modelID;
    public int needSex;
    public float modelScale;
    public int headIcon;

    public uint Load(SLua.LuaTable table)
    {
        roleID = System.Convert.ToUInt32(table["roleID"]);
        modelID = System.Convert.ToInt32(table["modelID"]);
        needSex = System.Convert.ToInt32(table["needSex"]);
        modelScale = System.Convert.ToSingle(table["modelScale"]);
        headIcon = System.Convert.ToInt32(table["headIcon"]);
        return roleID;
    }
}
