/// <summary>
/// Table ids for TableMgrSys.GetAllRecords; each equals the id TableMgrSys loads that table under.
/// </summary>
public enum GCDataName
{
    REPEATSKILLICON = 13,
}
