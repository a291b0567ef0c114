/// <summary>
/// A costume (Table_Costume); ArtResource is the AvatarBase id it wears.
/// </summary>
public class Costume : table_csharp_interface
{
    public uint id;
    public int ArtResource;

    public uint Load(SLua.LuaTable table)
    {
        id = System.Convert.ToUInt32(table["id"]);
        ArtResource = System.Convert.ToInt32(table["ArtResource"]);
        return id;
    }
}
