/// <summary>
/// The floor handed to Character.DecideProb as a float; PROB_NONE raises nothing.
/// </summary>
public enum DunkProbType
{
    PROB_NONE = 0,
}
