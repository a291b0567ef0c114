using System;
using UnityEngine;

/// <summary>
/// The slot of MVPCameraDataSys.CurMVPCameraData that each profession's MVP show uses.
/// </summary>
public enum MVPCameraType
{
    None = 0,
    PRO_SG = 1,
    PRO_C = 2,
    PRO_PF = 3,
    PRO_SF = 4,
    PRO_PG = 5
}

/// <summary>
/// One MVP camera shot: start pose, iTween move and turn, slow focus on the MVP, and when the MVP
/// and the UI appear.
/// </summary>
[Serializable]
public class MVPCameraParm
{
    public bool NeedChangeCameraInitPosAndRot;
    public Vector3 CameraInitPos;
    public Vector3 CameraInitRot;
    public float CameraLastingTime;

    public bool NeedItweenTranslate;
    public Vector3 ItweenTranslatezDesPos;
    public float ItweenTranslateTime;

    public bool NeedItweenRotate;
    public Vector3 ItweenRotateDesVec;
    public float ItweenRotateTime;

    public bool NeedCameraFocusOnMVP;
    public bool NeedCameraSlowFocusOnMVP;
    public float SlowFocusSpd;

    public bool NeedShowMVP;
    public float ShowMVPDelayTime;
    public bool NeedShowUI;
    public float ShowUIDelayTime;
}
