/// <summary>
/// Resource game kinds, Res_None through Res_Match, valued zero to five.
/// </summary>
public enum ResGameType
{
    Res_None,
    Res_Login,
    Res_Hall,
    Res_PreMatch_Guide,
    Res_PreMatch_Free,
    Res_Match,
}
