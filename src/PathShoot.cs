using UnityEngine;

/// <summary>
/// Flies the ball along its PathShootParam from Begin, reporting each position, and calls
/// mFuncShootFinish once the flight time has passed. The parameters stay until SetParam(null).
/// </summary>
public class PathShoot : MonoBehaviour
{
    public delegate void OnPathShootFinish();

    private PathShootParam mParam;
    private float mTime;
    private bool mPlaying;

    public void SetParam(PathShootParam param)
    {
        mParam = param;
        if (param == null)
        {
            mPlaying = false;
        }
    }

    public PathShootParam GetParam()
    {
        return mParam;
    }

    public void Begin()
    {
        if (mParam == null || mParam.mShootData == null)
        {
            return;
        }
        mTime = 0.0f;
        mPlaying = true;
    }

    public void Stop()
    {
        mPlaying = false;
    }

    void Update()
    {
        if (!mPlaying || mParam == null)
        {
            return;
        }
        mTime += Time.deltaTime;
        bool bEnd = mTime >= mParam.firstCurveTime;
        Vector3 pos = Vector3.zero;
        mParam.GetPos(bEnd ? mParam.firstCurveTime : mTime, ref pos);
        if (mParam.mFuncPositionChange != null)
        {
            mParam.mFuncPositionChange(pos);
        }
        if (bEnd)
        {
            mPlaying = false;
            if (mParam.mFuncShootFinish != null)
            {
                mParam.mFuncShootFinish();
            }
        }
    }
}
