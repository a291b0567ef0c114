using System;
using System.Xml.Serialization;
using ShootCurveSpace;

/// <summary>
/// A recorded shot curve as stored in the curve files: released at start, it peaks at height and
/// reaches fin after time seconds, leaving fin with fin.velocity. Vectors are "x,y,z" strings.
/// </summary>
[Serializable]
public class CurveData
{
    public class CurvePoint
    {
        [XmlAttribute] public string position = "0,0,0";
        [XmlAttribute] public string velocity = "0,0,0";
    }

    [XmlAttribute] public float time;
    [XmlAttribute] public float height;
    public CurvePoint start = new CurvePoint();
    public CurvePoint fin = new CurvePoint();

    public CurveData Clone()
    {
        CurveData data = new CurveData();
        data.time = time;
        data.height = height;
        data.start.position = start.position;
        data.start.velocity = start.velocity;
        data.fin.position = fin.position;
        data.fin.velocity = fin.velocity;
        return data;
    }

    public CurveDataVec ConvertToCurveDataVec()
    {
        CurveDataVec vec = new CurveDataVec();
        vec.time = time;
        vec.height = height;
        vec.startPos = ShootCurveUtil.ConvertStringToVec(start.position);
        vec.finPos = ShootCurveUtil.ConvertStringToVec(fin.position);
        vec.finVelocity = ShootCurveUtil.ConvertStringToVec(fin.velocity);
        return vec;
    }

    /// <summary>
    /// bFail tells a fail curve from a success curve; both convert the same way.
    /// </summary>
    public ShootData ParseToShootData(bool bFail)
    {
        ShootData data = new ShootData();
        data.mFlyTime = time;
        data.mFinPos = ShootCurveUtil.ConvertStringToVec(fin.position);
        data.mFinVec = ShootCurveUtil.ConvertStringToVec(fin.velocity);
        return data;
    }
}
