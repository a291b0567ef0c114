using System;

/// <summary>
/// Screen fade of a close-up replay, in seconds: at its start (after delayTime) and at its end.
/// </summary>
[Serializable]
public class FadeParm
{
    public float delayTime;
    public float fadeInTime;
    public float fadeStateTime;
    public float fadeOutTime;

    public float fadeInTimeCloseUpCameraEnd;
    public float fadeStateTimeCloseUpCameraEnd;
    public float fadeOutTimeCloseUpCameraEnd;
}
