using UnityEngine;

public class GameSetSys : SingletonO<GameSetSys>
{
    /// <summary>
    /// Puts the graphics quality chosen in the settings (GameSysManager.graphicsQualityInt, 0 to 3)
    /// on the engine.
    /// </summary>
    public void synQualitySetting()
    {
        QualitySettings.SetQualityLevel(GameSysManager.graphicsQualityInt);
    }
}
