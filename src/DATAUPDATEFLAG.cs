/// <summary>
/// Three named values, NULL, RECV_FLAG and SEND_FLAG, set explicitly to 0, 1 and 2; the combination
/// 3 has no name.
/// </summary>
public enum DATAUPDATEFLAG
{
    NULL = 0,
    RECV_FLAG = 1,
    SEND_FLAG = 2
}
