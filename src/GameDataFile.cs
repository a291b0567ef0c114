/// <summary>
/// Holds the load intervals, ball follow-up distance and time, and an Android frame-rate cap. Clear
/// restores every field to its initial value, 60 for the cap.
/// </summary>
public class GameDataFile
{
    public float fLoadAnimInterval;
    public float fLoadSoundInterval;
    public float fBallFollowUpDis;
    public float fBallFollowUpTime;

    public float fpsAndroidMax = 60.0f;


    public GameDataFile()
    {
    }

    public void Clear()
    {
        fLoadAnimInterval = 0f;
        fLoadSoundInterval = 0f;
        fBallFollowUpDis = 0f;
        fBallFollowUpTime = 0f;
        fpsAndroidMax = 60.0f;
    }
}
