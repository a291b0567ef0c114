/// <summary>
/// RareMax is the number of rarities: white, green, blue, purple and gold.
/// </summary>
public enum ItemRare
{
    RareMax = 5,
}
