/// <summary>
/// The final shot speed (x, y, z) of the newbie curves of one shot area.
/// </summary>
public class CurveDataBase : table_csharp_interface
{
    public uint AreaID;
    public float x;
    public float y;
    public float z;

    public uint Load(SLua.LuaTable table)
    {
        AreaID = System.Convert.ToUInt32(table["AreaID"]);
        x = System.Convert.ToSingle(table["x"]);
        y = System.Convert.ToSingle(table["y"]);
        z = System.Convert.ToSingle(table["z"]);
        return AreaID;
    }
}
