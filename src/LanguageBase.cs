/// <summary>
/// A text of the game (Table_Language).
/// </summary>
public class LanguageBase : table_csharp_interface
{
    public uint id;
    public string ZH;

    public uint Load(SLua.LuaTable table)
    {
        id = System.Convert.ToUInt32(table["id"]);
        ZH = table["ZH"] as string;
        return id;
    }
}
