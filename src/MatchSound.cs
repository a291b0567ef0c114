/// <summary>
/// A match sound (Table_MatchSound).
/// </summary>
public class MatchSound : table_csharp_interface
{
    public uint id;

    public uint Load(SLua.LuaTable table)
    {
        id = System.Convert.ToUInt32(table["id"]);
        return id;
    }
}
