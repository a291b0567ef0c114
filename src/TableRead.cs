public class TableRead
{
    /// <summary>
    /// Table indices of TableMgrSys: BuildIn is its skill animation table (SkillAniBaseIdx).
    /// </summary>
    public enum TableDataType
    {
        BuildIn = 1,
    }
}
