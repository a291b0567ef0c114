/// <summary>
/// Connection states; NetConnection sets ns_ConnectErr or ns_reTry and logs the message.
/// </summary>
public enum NETSTATE
{
    ns_Null,
    ns_Connecting,
    ns_ConnectErr,
    ns_reTry
}
