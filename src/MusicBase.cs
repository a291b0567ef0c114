/// <summary>
/// A background music (Table_BGMlist), under the id of its SoundType: Music is its prefab.
/// </summary>
public class MusicBase : table_csharp_interface
{
    public uint id;
    public string Music;

    public uint Load(SLua.LuaTable table)
    {
        id = System.Convert.ToUInt32(table["id"]);
        Music = table["Music"] as string;
        return id;
    }
}
