using System;
using UnityEngine;

/// <summary>
/// Close-up replay camera motion: the follow cube's and the camera's speeds, each scaled by its curve
/// over its time.
/// </summary>
[Serializable]
public class CameraSlowMoveParm
{
    public float CubeMoveSpd;
    public int CubeMoveTime;
    public AnimationCurve CubeMoveSpdCurve;

    public float CameraRotSpd;
    public int CameraRotTime;
    public AnimationCurve CameraRotSpdCurve;

    public float NoHitRimBallFreeCameraSpd;
    public float NoHitRimNoBallFreeCameraSpd;
}
