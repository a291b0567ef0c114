/// <summary>
/// The shot sections; King is the only one, and ConvertXMLConfigToSection parses text into them.
/// </summary>
public enum Section
{
    King,
}
