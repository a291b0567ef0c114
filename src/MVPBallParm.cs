/*
 * Serialisable settings for the ball in an MVP show: its lifetime, an optional iTween move and an
 * optional spin.
 */
using System;
using UnityEngine;

[Serializable]
public class MVPBallParm
{
    public float BallLastingTime;

    public bool NeedItweenTranslate;
    public Vector3 ItweenTranslatezDesPos;
    public float ItweenTranslateTime;

    public bool NeedRotate;
    public Vector3 RotateVec;
    public float RotateSpd;
}
