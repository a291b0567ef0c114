/// <summary>
/// A row of Table_Movie.
/// </summary>
public class Movie : table_csharp_interface
{
    public uint id;

    public uint Load(SLua.LuaTable table)
    {
        id = System.Convert.ToUInt32(table["id"]);
        return id;
    }
}
