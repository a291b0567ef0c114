/*
 * Turns a per-movie parameter set into two speeds over time, one for a cube move and one for a
 * camera rotation, each shaped by an animation curve. Reset picks the parameters and rewinds a
 * single shared clock, CurCurveTime. The clock advances by Time.unscaledDeltaTime, so changes to
 * Time.timeScale do not slow it. The cube update advances the clock first, and the rotation update
 * advances it only once the cube phase is over or absent.
 */
using UnityEngine;

public class CameraSlowMoveController : SingletonO<CameraSlowMoveController>
{
    public CameraSlowMoveParm mCameraSlowMoveParm;
    public float CurAmount = 0;
    public float CurCurveTime = 0;

    public float AmountPerDeltaDuration = 0;
    public float PlayBackWholeAnimationDuration = 0;
    public AnimationCurve PlayBackWholeCurve;
    public float AmountPerDelta = 0;
    public void Init()
    {

    }

    public void Clear()
    {
        CurAmount = 0;
        CurCurveTime = 0;

        AmountPerDeltaDuration = 0;
        PlayBackWholeAnimationDuration = 0;
        PlayBackWholeCurve = null;
        AmountPerDelta = 0;
    }

    public void Reset(int index)
    {
        mCameraSlowMoveParm = CloseUpCameraDataSys.Instance.CloseUpCameraSlowMoveParm[index];
        CurCurveTime = 0;
    }

    public void SysFinalize()
    {
        PlayBackWholeCurve = null;
    }

    public float GetCubeMaxMoveSpd()
    {
        return mCameraSlowMoveParm.CubeMoveSpd;
    }

    public float GetCameraMoveSpd()
    {
        return mCameraSlowMoveParm.CameraRotSpd;
    }

    public float CubeMoveUpdate()
    {
        if (mCameraSlowMoveParm.CubeMoveTime == 0)
            return 0;
        // Example: CubeMoveTime 2 and CurCurveTime 0.5 give CurAmount 0.25, so the speed is the
        // curve value at 0.25 times CubeMoveSpd. The speed is computed before the end check, but 0
        // is returned once the clock reaches CubeMoveTime.
        CurAmount = CurCurveTime * 1.0f / (mCameraSlowMoveParm.CubeMoveTime);
        float moveSpd = mCameraSlowMoveParm.CubeMoveSpdCurve.Evaluate(CurAmount) * mCameraSlowMoveParm.CubeMoveSpd;
        if (CurCurveTime >= mCameraSlowMoveParm.CubeMoveTime)
        {
            return 0;
        }
        CurCurveTime += Time.unscaledDeltaTime;
        return moveSpd;
    }

    public float CameraRotUpdate()
    {
        if (mCameraSlowMoveParm.CameraRotTime == 0)
            return 0;
        CurAmount = CurCurveTime * 1.0f / (mCameraSlowMoveParm.CameraRotTime);
        float moveSpd = mCameraSlowMoveParm.CameraRotSpdCurve.Evaluate(CurAmount) * mCameraSlowMoveParm.CameraRotSpd;
        if (CurCurveTime >= mCameraSlowMoveParm.CameraRotTime)
        {
            return 0;
        }
        // While the cube phase still runs, only CubeMoveUpdate advances the clock. Rotation
        // progress is measured on that same clock from zero, not from the end of the cube phase.
        if (mCameraSlowMoveParm.CubeMoveTime == 0 || CurCurveTime >= mCameraSlowMoveParm.CubeMoveTime)
            CurCurveTime += Time.unscaledDeltaTime;
        return moveSpd;
    }
}
