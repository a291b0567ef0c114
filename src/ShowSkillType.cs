/// <summary>
/// How a skill is shown (Table_skill): its SkillAnimationBase id, distances and camera.
/// </summary>
public class ShowSkillType : table_csharp_interface
{
    /// <summary>
    /// The row key, which Load also returns.
    /// </summary>
    public uint id;
    public int SkillAnimation;
    public float AnimationDistanceX;
    public float AnimationDistanceY;
    public int AnimationType;
    public int CameraType;
    public int IsInterval;

    /// <summary>
    /// Reads each field from the Lua table row by column name. A null value converts to 0, a value
    /// out of range throws OverflowException, and text that is not a number throws FormatException.
    /// </summary>
    public uint Load(SLua.LuaTable table)
    {
        id = System.Convert.ToUInt32(table["id"]);
        SkillAnimation = System.Convert.ToInt32(table["SkillAnimation"]);
        AnimationDistanceX = System.Convert.ToSingle(table["AnimationDistanceX"]);
        AnimationDistanceY = System.Convert.ToSingle(table["AnimationDistanceY"]);
        AnimationType = System.Convert.ToInt32(table["AnimationType"]);
        CameraType = System.Convert.ToInt32(table["CameraType"]);
        IsInterval = System.Convert.ToInt32(table["IsInterval"]);
        return id;
    }
}
