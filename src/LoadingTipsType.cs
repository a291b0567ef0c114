/// <summary>
/// A tip shown on the loading screen (Table_LoadingTips).
/// </summary>
public class LoadingTipsType : table_csharp_interface
{
    public uint id;
    public string text;

    public uint Load(SLua.LuaTable table)
    {
        id = System.Convert.ToUInt32(table["id"]);
        text = table["text"] as string;
        return id;
    }
}
