/// <summary>
/// The kinds of resource a game state holds; ResChangeManager walks them from Belong_Anim to
/// Belong_Other by value.
/// </summary>
public enum ResBelongType
{
    Belong_Anim,
    Belong_Avatar,
    Belong_UI,
    Belong_Music,
    Belong_Sound,
    Belong_Effect,
    Belong_Other,
}
