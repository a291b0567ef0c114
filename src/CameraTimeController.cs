/*
 * Drives slow-motion replay by mapping elapsed real time onto an animation curve and writing the
 * curve value into Time.timeScale every frame. Reset picks the curve and time parameters for a
 * replay clip. SendCorrectMovieTime then works out the real-time length of the replay from the
 * curve's area, stores it as the duration that Update runs against, and reports it to the server.
 * Clear and SysFinalize release the curve and the command.
 */
using UnityEngine;
using Cmd;

/// <summary>
/// 镜头慢放控制脚本
/// </summary>
public class CameraTimeController : SingletonO<CameraTimeController>
{

    /// <summary>
    /// 动画曲线
    /// </summary>
    public AnimationCurve PlayBackWholeCurve;
    /// <summary>
    /// 完整动画时间
    /// </summary>
    public float PlayBackWholeAnimationDuration;
    /// <summary>
    /// 是否受镜头动画控制
    /// </summary>
    public bool InPlayBackWholeCurveControl;
    /// <summary>
    /// 当前动画时间
    /// </summary>
    public float CurCurveTime;

    //per frame value
    public float AmountPerDelta;
    /// <summary>
    /// Duration that the cached AmountPerDelta was computed for; the reciprocal is recomputed only
    /// when the requested duration differs.
    /// </summary>
    public float AmountPerDeltaDuration;
    /// <summary>
    /// Normalised curve position, 0 at the start and 1 when CurCurveTime reaches the full duration.
    /// </summary>
    public float CurAmount;

    public bool OverlookFollow2Tag;





    /// <summary>
    /// 上传服务器以校准时间的Cmd
    /// </summary>
    CorrectMovieTimeCmd cmd = new CorrectMovieTimeCmd();


    public void SysFinalize()
    {
        PlayBackWholeCurve = null;
        cmd=null;
    }

    /// <summary>
    /// Update
    /// </summary>
    public void Update()
    {
        StartRunCurve();
    }

    /// <summary>
    /// 开始执行曲线
    /// </summary>
    public void StartRunCurve()
    {
        // Curve time runs from 0 to 1. With a 4 s duration the factor is 0.25, so 2 s elapsed
        // samples the curve at 0.5. While the duration is still 0 the factor is 0 and the curve is
        // sampled at its start.
        CurAmount = CurCurveTime *GetCurrentAmountPerDelta(PlayBackWholeAnimationDuration);
        var value = PlayBackWholeCurve.Evaluate(CurAmount);

        if (value <= 0f)  //处理一下最开始的曲线值为0时。时间为0的情况
        {
            value = 0.1f;
        }
        // The time scale ends up as the curve value capped at 1, and zero or negative values
        // become 0.1, so a curve starting at 0 does not stop game time.
        Time.timeScale = value;

        if (value>1f)
        {
            Time.timeScale = 1f;
        }
        // Unscaled time is used so the replay clock advances at real speed whatever slow-motion it
        // sets.
        CurCurveTime += Time.unscaledDeltaTime;

        // Once past the duration, normal speed is restored each frame. After Reset the duration is
        // 0 until SendCorrectMovieTime sets it, so this branch keeps the scale at 1 while waiting
        // for the server-derived time.
        if (CurCurveTime > PlayBackWholeAnimationDuration)
        {

            if (CloseUpCameraDataSys.Instance.DebugMode)
            {
                Debug.Log("已经超过预定时间。可是服务器的消息还是没来:" + (Time.realtimeSinceStartup - StartTime));     
            }
            Time.timeScale = 1;
           
        }

    }

    /// <summary>
    /// 动态获取每帧所需要的 动画曲线时间参数
    /// </summary>
    public float GetCurrentAmountPerDelta(float currentDuration)
    {
        if (AmountPerDeltaDuration != currentDuration)
        {
            AmountPerDeltaDuration = currentDuration;
            // A non-positive duration yields 0 instead of dividing by zero.
            AmountPerDelta = AmountPerDeltaDuration > 0f ? 1 / AmountPerDeltaDuration : 0f;
        }
        return AmountPerDelta;
    }

    /// <summary>
    /// 根据动画片段的不同重置相关参数
    /// </summary>
    public void Reset(int curMovieIndex)
    {
        CurCurveTime = 0;
        Time.timeScale = 1;
        CurAmount = 0;
        // Zeroing the duration holds playback at normal speed until SendCorrectMovieTime supplies
        // the real one.
        PlayBackWholeAnimationDuration = 0;
        StartTime = Time.realtimeSinceStartup;

        // Indices past the curve array are logged and leave the previous curve and parameters in
        // place, while the timing fields above are still reset.
        if (curMovieIndex >= CloseUpCameraDataSys.Instance.CloseUpCameraAnimationCurves.Length)
        {
            Debug.LogError("curMovieIndex:" + curMovieIndex+"     Array index is out of range.");
            return;
        }

        // The curve array and the time parameter array are indexed in parallel by clip.
        PlayBackWholeCurve = CloseUpCameraDataSys.Instance.CloseUpCameraAnimationCurves[curMovieIndex];
        MCustomCameraTimeParm = CloseUpCameraDataSys.Instance.CloseUpCameraTimeParm[curMovieIndex];
    }

    /// <summary>
    /// 清空 用于回看结束后
    /// </summary>
    public void Clear()
    {
        CurCurveTime = 0;
        Time.timeScale = 1;
        CurAmount = 0;
        PlayBackWholeAnimationDuration = 0;
        PlayBackWholeCurve = null;
    }

    /// <summary>
    /// Recreates the command that SysFinalize releases; it is needed before SendCorrectMovieTime
    /// after finalising.
    /// </summary>
    public void Init()
    {
        if (cmd == null)
        {
            cmd = new CorrectMovieTimeCmd();
        }
    }

    public float StartTime;


    public CustomCameraTimeParm MCustomCameraTimeParm;


    /// <summary>
    /// 校准时间 并发送服务器
    /// </summary>
    public void SendCorrectMovieTime()
    {
        //计算曲线的面积
        float nowPregressTime = 0;
        // Trapezoid rule over the keyframe values only, ignoring tangents. With curve time
        // normalised to 0..1, the area is the average time scale: keys (0, 0.5) and (1, 0.5) give
        // 0.5.
        float sumTime = 0;
        //求取Keyframe每帧间的面积
        var keyframes = PlayBackWholeCurve.keys;
        for (int i = 0, n = keyframes.Length - 1; i < n; i++)
        {
            var value1 = keyframes[i].value;
            var value2 = keyframes[i + 1].value;
            //获取帧间的时间
            var frameSpace = keyframes[i + 1].time - keyframes[i].time;
            //梯形公式
            sumTime += (value1 + value2) * frameSpace / 2;

        }
        //按照比例转换为时间
         var sendServerTime = FSCamera.ComponentPlayBack.SendSeverTimeWithoutTimeScaleChange;
        
        var temp = 0f ;
        if (sumTime != 0)
        {
            // Dividing the unscaled length by the average scale gives real time, so 3 s at an
            // average of 0.5 takes 6 s. A zero area leaves only the fixed additions below.
            temp = sendServerTime / sumTime;
        }
        else
        {
            Debug.LogError("当前时间曲线的面积为 0:"+ MatchSys.CurMovieType);
        }
        
        nowPregressTime = temp;
        
        //回放完成时间
        nowPregressTime += 1f+MCustomCameraTimeParm.customAddtionTime;
        //设置为真实的动画时间
        PlayBackWholeAnimationDuration = nowPregressTime;
        
        if (CloseUpCameraDataSys.Instance.DebugMode)
        {
            Debug.Log("通过面积计算出的时间+1s：" + PlayBackWholeAnimationDuration);
        }

        // Sent in hundredths of a second, so 7.25 s becomes 725, with any further fraction
        // truncated.
        cmd.flashtime = (uint) (nowPregressTime*100);
        //发送给服务器 且 只有进球的用户才发送cmd
        if (SingletonO<CharManager>.Instance.isMyGoalIn)
        {
            SingletonO<NetClient>.Instance.Client_SendCommand(
            (byte)Cmd.Command.SCENE_USER_PROTOCMD, (byte)Cmd.SceneUserParam.CORRECT_MOVIE_TIME_CMD, cmd);
        }
        
    }


}
