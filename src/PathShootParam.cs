using UnityEngine;

/// <summary>
/// One shot: the curve chosen for it (mShootData) and the success and fail curves sent to the server.
/// The ball flies under gravity from mSourcePos to mShootData.mFinPos in mShootData.mFlyTime.
/// </summary>
public class PathShootParam
{
    private const float Gravity = 9.8f;

    public ShootTypeMode mShootType = ShootTypeMode.Normal;
    public int iSector;
    public bool bResultGoal;
    public float mShootPointDis;
    public Vector3 mCharSourcePos;
    public Vector3 mSourcePos;
    public ShootData mShootData;

    public int succIndex;
    public float succFlyTime;
    public Vector3 succEndPos;
    public Vector3 succEndVec;

    public int failIndex;
    public float failFlyTime;
    public Vector3 failEndPos;
    public Vector3 failEndVec;

    public OnPositionChange mFuncPositionChange;
    public PathShoot.OnPathShootFinish mFuncShootFinish;

    public float firstCurveTime
    {
        get { return mShootData == null ? 0.0f : mShootData.mFlyTime; }
    }

    /// <summary>
    /// The ball's position fTime seconds after leaving mSourcePos; false without a curve or outside
    /// the flight.
    /// </summary>
    public bool GetPos(float fTime, ref Vector3 pos)
    {
        if (mShootData == null || fTime < 0.0f || fTime > mShootData.mFlyTime)
        {
            return false;
        }
        float allTime = mShootData.mFlyTime;
        if (allTime <= 0.0f)
        {
            pos = mShootData.mFinPos;
            return true;
        }
        pos = Vector3.Lerp(mSourcePos, mShootData.mFinPos, fTime / allTime);
        pos.y += 0.5f * Gravity * fTime * (allTime - fTime);
        return true;
    }
}
