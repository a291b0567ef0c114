using System;
using UnityEngine;

/// <summary>
/// Settings every serialized camera path shares. allTime and pathLength are the totals that the path
/// controller computed when the path was generated.
/// </summary>
[Serializable]
public class BasePath
{
    public string pathName;

    public float allTime;
    public float pathLength;
    public float startSpeed;

    public LookType lookType;
    public Vector3 lookTarget;
    public MotionType motionType;

    public WrapMode loopType;
    public int loopCount;
}
