/*
 * Each frame, Update lerps the ball from the start to the target and adds an arc height. It
 * reports every position through mFuncPositionChange and calls mFuncAnimFinish once when the
 * flight ends. SetParam must come before Begin, and Update does nothing until Begin sets mPlaying.
 */
using UnityEngine;

/// <summary>
/// Flies the ball from where mSourcePos is at Begin to where mTargetPos is now, over mfFlyTime. The
/// arc peaks at mfPercent of the flight: mfHeight high, half that for Low, none for Line.
/// </summary>
public class PathPass : MonoBehaviour
{
    public delegate void OnPathPlayFinish();

    private PathPassParam mParam;
    private Vector3 mStartPos;
    private float mTime;
    private bool mPlaying;

    public void SetParam(PathPassParam param)
    {
        mParam = param;
        if (param == null)
        {
            mPlaying = false;
        }
    }

    public void Begin()
    {
        if (mParam == null)
        {
            return;
        }
        // The start position is copied once here, so later moves of the source do not bend the
        // path. Without a source, the component's own position is used.
        mStartPos = mParam.mSourcePos != null ? mParam.mSourcePos.position : transform.position;
        mTime = 0.0f;
        mPlaying = true;
    }

    void Update()
    {
        if (!mPlaying || mParam == null)
        {
            return;
        }
        mTime += Time.deltaTime;
        // A zero or negative fly time jumps straight to percent 1 and ends on the first frame.
        float fPercent = mParam.mfFlyTime > 0.0f ? Mathf.Clamp01(mTime / mParam.mfFlyTime) : 1.0f;
        Vector3 endPos = mParam.mTargetPos != null ? mParam.mTargetPos.position : mStartPos;
        Vector3 pos = Vector3.Lerp(mStartPos, endPos, fPercent);
        // Clamping the peak into 0.01..0.99 keeps Arc from dividing by zero at either end.
        pos.y += GetHeight() * Arc(fPercent, Mathf.Clamp(mParam.mfPercent, 0.01f, 0.99f));
        if (mParam.mFuncPositionChange != null)
        {
            mParam.mFuncPositionChange(pos);
        }
        if (fPercent >= 1.0f)
        {
            mPlaying = false;
            if (mParam.mFuncAnimFinish != null)
            {
                mParam.mFuncAnimFinish();
            }
        }
    }

    private float GetHeight()
    {
        switch (mParam.mBallFlyType)
        {
            case PathPassParam.CurveMode.Line:
                return 0.0f;
            case PathPassParam.CurveMode.Low:
                return mParam.mfHeight * 0.5f;
            default:
                return mParam.mfHeight;
        }
    }

    private static float Arc(float fPercent, float fPeak)
    {
        // d is the distance from the peak, scaled to 0..1. For example, with peak 0.5 and percent
        // 0.25, d is 0.5 and the arc is 0.75. The arc is 1 at the peak and 0 at both ends.
        float d = fPercent < fPeak ? (fPeak - fPercent) / fPeak : (fPercent - fPeak) / (1.0f - fPeak);
        return 1.0f - d * d;
    }
}
