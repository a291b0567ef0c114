/// <summary>
/// A match sound (Table_MatchSound), under the id of the game event that plays it: Sound lists the
/// sound prefabs joined by ','.
/// </summary>
public class MatchSound : table_csharp_interface
{
    public uint id;
    public string Sound;

    public string[] GetSoundList()
    {
        return Sound == null ? new string[0] : Sound.Split(',');
    }

    public uint Load(SLua.LuaTable table)
    {
        id = System.Convert.ToUInt32(table["id"]);
        Sound = table["Sound"] as string;
        return id;
    }
}
