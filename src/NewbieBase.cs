/// <summary>
/// The rules of one newbie guide section (Table_BasicRule); the probabilities are "key,value" cells
/// joined by '#'.
/// </summary>
public class NewbieBase : table_csharp_interface
{
    public uint newbieId;
    public int bShowReboundArea;
    public int bFixedDefenceArea;
    public int ShootLineSection;
    /// <summary>
    /// The four probability fields hold the raw '#'-joined text; Load does not split it into key
    /// and value pairs.
    /// </summary>
    public string CollisionProb;
    public string GoalUnderDunkProb;
    public string CloseDunkProb;
    public string DirveInDunkProb;
    public int bNeedPivotShoot;
    public int bShouldCloseUpShoot;

    /// <summary>
    /// Int columns go through Convert, which gives 0 for a missing cell. String columns use "as
    /// string", which gives null for a missing or non-string cell. newbieId is returned as the row
    /// key.
    /// </summary>
    public uint Load(SLua.LuaTable table)
    {
        newbieId = System.Convert.ToUInt32(table["newbieId"]);
        bShowReboundArea = System.Convert.ToInt32(table["bShowReboundArea"]);
        bFixedDefenceArea = System.Convert.ToInt32(table["bFixedDefenceArea"]);
        ShootLineSection = System.Convert.ToInt32(table["ShootLineSection"]);
        CollisionProb = table["CollisionProb"] as string;
        GoalUnderDunkProb = table["GoalUnderDunkProb"] as string;
        CloseDunkProb = table["CloseDunkProb"] as string;
        DirveInDunkProb = table["DirveInDunkProb"] as string;
        bNeedPivotShoot = System.Convert.ToInt32(table["bNeedPivotShoot"]);
        bShouldCloseUpShoot = System.Convert.ToInt32(table["bShouldCloseUpShoot"]);
        return newbieId;
    }
}
