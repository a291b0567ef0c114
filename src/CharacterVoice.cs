/// <summary>
/// A role's voice lines (Table_CharacterVoice): Point, Gratitude and Touch list the sound names
/// joined by ','.
/// </summary>
public class CharacterVoice : table_csharp_interface
{
    public uint id;
    public string Point;
    public string Gratitude;
    public string Touch;

    public string[] GetPointSoundList()
    {
        return Split(Point);
    }

    public string[] GetGratitudeSoundList()
    {
        return Split(Gratitude);
    }

    public string[] GetTouchSoundList()
    {
        return Split(Touch);
    }

    static string[] Split(string names)
    {
        return names == null ? new string[0] : names.Split(',');
    }

    public uint Load(SLua.LuaTable table)
    {
        id = System.Convert.ToUInt32(table["id"]);
        Point = table["Point"] as string;
        Gratitude = table["Gratitude"] as string;
        Touch = table["Touch"] as string;
        return id;
    }
}
