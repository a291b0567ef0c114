/// <summary>
/// A skill icon shown again (Table_SkillShow).
/// </summary>
public class RepeatSkillIcon : table_csharp_interface
{
    public int iconID;

    public uint Load(SLua.LuaTable table)
    {
        iconID = System.Convert.ToInt32(table["iconID"]);
        return (uint)iconID;
    }
}
