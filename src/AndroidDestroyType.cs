/// <summary>
/// A row of Table_AndroidDestroy.
/// </summary>
public class AndroidDestroyType : table_csharp_interface
{
    public uint id;

    public uint Load(SLua.LuaTable table)
    {
        id = System.Convert.ToUInt32(table["id"]);
        return id;
    }
}
