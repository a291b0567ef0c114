/// <summary>
/// One newbie shot curve: its area, index and section (the ShootSection XML).
/// </summary>
public class CurveDataBase1 : table_csharp_interface
{
    public uint curveid;
    public int areaid;
    public int curveIndex;
    public string section;

    public uint Load(SLua.LuaTable table)
    {
        curveid = System.Convert.ToUInt32(table["curveid"]);
        areaid = System.Convert.ToInt32(table["areaid"]);
        curveIndex = System.Convert.ToInt32(table["curveIndex"]);
        section = table["section"] as string;
        return curveid;
    }
}
