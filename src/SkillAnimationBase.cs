/// <summary>
/// A skill animation (Table_SkillAnimation); female ids are the male ones plus 1000000.
/// </summary>
public class SkillAnimationBase : table_csharp_interface
{
    public uint skillID;
    public string aniName;

    public uint Load(SLua.LuaTable table)
    {
        skillID = System.Convert.ToUInt32(table["skillID"]);
        aniName = table["aniName"] as string;
        return skillID;
    }
}
