/// <summary>
/// A background music (Table_BGMlist).
/// </summary>
public class MusicBase : table_csharp_interface
{
    public uint id;

    public uint Load(SLua.LuaTable table)
    {
        id = System.Convert.ToUInt32(table["id"]);
        return id;
    }
}
