using System;
using UnityEngine;

/// <summary>
/// Close-up flash: flashTimes lens-flare flashes between flashBeginTime and flashEndTime, each with a
/// white-screen tween in and out.
/// </summary>
[Serializable]
public class ScreenEffectParm
{
    public Vector3 CloseUpCameraFlashPosition;
    public float flashBeginTime;
    public float flashEndTime;
    public int flashTimes;

    public float flareGrowSpd;
    public float flareGrowMaxSize;
    public float flareFadeSpd;

    public float whiteScreenFrom;
    public float whiteScreenTo;
    public float whiteScreenDuration;
    public AnimationCurve whiteScreenCurve;

    public float whiteScreenFromEnd;
    public float whiteScreenToEnd;
    public float whiteScreenDurationEnd;
    public AnimationCurve whiteScreenCurveEnd;
}
