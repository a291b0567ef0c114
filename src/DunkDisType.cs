/// <summary>
/// Four values from None to Dirvein, numbered 0 to 3 in declaration order.
/// </summary>
public enum DunkDisType
{
    None,
    GoalUnder,
    Close,
    Dirvein,
}
