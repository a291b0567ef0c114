/// <summary>
/// The ball trail raised with the trail event; EffectSys plays Balltail_n for the value n, with
/// the positions numbered 1 (PG) to 4 (PF) and None clearing the trail.
/// </summary>
public enum BasketballTrailType
{
    None,
    QEPass_PG,
    BackDirbble_SG,
    Layup_SF,
    Dunk_PF,
}
