public class ExportCfg
{
    /// <summary>
    /// The match voice packs, numbered as the voice mode setting (0 is no voice).
    /// </summary>
    public enum GameVoiceType
    {
        TYPE_A = 1,
        TYPE_B = 2,
    }
}
