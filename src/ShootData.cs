using System;
using UnityEngine;

/// <summary>
/// A shot curve as the flight uses it: the ball reaches mFinPos mFlyTime seconds after release and
/// goes on from there with velocity mFinVec.
/// </summary>
[Serializable]
public class ShootData
{
    public float mFlyTime;
    public Vector3 mFinPos;
    public Vector3 mFinVec;
}
