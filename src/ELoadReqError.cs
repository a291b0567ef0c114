/// <summary>
/// Four values; None is 0, so default(ELoadReqError) is None.
/// </summary>
public enum ELoadReqError
{
    None,
    NotFound,
    OutOfTime,
    UserCancel,
}
