/// <summary>
/// An update notice (Table_UpdatesNotice).
/// </summary>
public class UpdatesNotice : table_csharp_interface
{
    public uint id;

    public uint Load(SLua.LuaTable table)
    {
        id = System.Convert.ToUInt32(table["id"]);
        return id;
    }
}
