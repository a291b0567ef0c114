using System;
using ShootCurveSpace;
using UnityEngine;

/// <summary>
/// CurveData with its points as vectors, for editing.
/// </summary>
[Serializable]
public class CurveDataVec : CurveFormatData
{
    private const float Gravity = 9.8f;

    public Vector3 startPos;
    public Vector3 finPos;
    public Vector3 finVelocity;
    public float height;
    public float time;

    /// <summary>
    /// The flight time of a ball thrown from startPos that peaks at height and falls to finPos:
    /// rise time plus fall time under gravity.
    /// </summary>
    public void CalCurveTime()
    {
        float rise = Mathf.Max(height - startPos.y, 0.0f);
        float fall = Mathf.Max(height - finPos.y, 0.0f);
        time = Mathf.Sqrt(2.0f * rise / Gravity) + Mathf.Sqrt(2.0f * fall / Gravity);
    }

    public override CurveData ConvertToCurveData()
    {
        CurveData data = new CurveData();
        data.time = time;
        data.height = height;
        data.start.position = ShootCurveUtil.ConvertVecToString(startPos);
        data.fin.position = ShootCurveUtil.ConvertVecToString(finPos);
        data.fin.velocity = ShootCurveUtil.ConvertVecToString(finVelocity);
        return data;
    }
}
