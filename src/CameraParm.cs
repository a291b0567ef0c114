/*
 * Holds serialized camera-shot data and has no behavior. It stores a start pose, a field of view
 * and a lasting time. It has optional translate, tween, rotate and fade steps, each turned on by
 * its own Need flag. It also keeps per-side lists of player positions and angles, with an optional
 * shift for each side.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One entrance or celebrate shot: the camera's start pose, its moves and fade, and where each home and
/// guest player stands and faces.
/// </summary>
[Serializable]
public class CameraParm
{
    public Vector3 Pos;
    public Vector3 Rot;
    public float Fov = 60.0f;
    public float LastingTime;

    public bool NeedTranslate;
    public Vector3 TranslateVec;
    public float TranslateSpd;
    public float TranslateDelayTime;
    public float TranslateTime;

    public bool NeedItweenTranslate;
    public Vector3 ItweenTranslatezDesPos;
    public float ItweenTranslateTime;

    public bool NeedRotate;
    public Vector3 RotateVec;
    public float RotateSpd;
    public float RotateTime;

    public bool NeedCameraFade;
    public float FadeDelayTime;
    public float FadeInTime;
    public float FadeStateTime;
    public float FadeOutTime;

    public bool NeedFocusOnMe;

    /// <summary>
    /// Nothing here keeps homePos and homeAngle the same length, and the same goes for guestPos and
    /// gusetAngle.
    /// </summary>
    public List<Vector3> homePos = new List<Vector3>();
    public List<float> homeAngle = new List<float>();
    public bool HomeNeedTranslate;
    public Vector3 HomeTranslateVec;
    public float HomeTranslateSpd;
    public float HomeTranslateDelayTime;

    public List<Vector3> guestPos = new List<Vector3>();
    public List<float> gusetAngle = new List<float>();
    public bool GuestNeedTranslate;
    public Vector3 GuestTranslateVec;
    public float GuestTranslateSpd;
    public float GuestTranslateDelayTime;
}
