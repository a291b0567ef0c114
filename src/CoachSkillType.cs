/// <summary>
/// A coach skill (Table_CoachSkillType) and the name shown for it.
/// </summary>
public class CoachSkillType : table_csharp_interface
{
    public uint id;
    public string coachTypeName;

    public uint Load(SLua.LuaTable table)
    {
        id = System.Convert.ToUInt32(table["id"]);
        coachTypeName = table["coachTypeName"] as string;
        return id;
    }
}
