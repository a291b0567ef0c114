/*
 * Holds one trail effect object for the basketball: Init loads it through ResourceManager,
 * TriggerShowTrail enables it and attaches it to the ball, TriggerHideTrail or Clear disables it,
 * and SysFinalize hands it back to ResourceManager.
 */
using UnityEngine;

/// <summary>
/// 篮球拖尾特效管理器
/// </summary>
public class BasketBallTrailController : SingletonO<BasketBallTrailController>
{
    public GameObject TrailGO;


    public void SysFinalize()
    {
        if (TrailGO != null)
        {
            ResourceManager.Instance.UnLoad(TrailGO, false);
            TrailGO = null;
        };

    }

    /// <summary>
    /// If the load fails, TrailGO stays null and the show and hide calls then do nothing.
    /// </summary>
    public void Init()
    {
        TrailGO = ResourceManager.Instance.RGet("effect/MatchPVP", "BallState_Trail", null);
        if (TrailGO == null)
        {
            Debug.Log("resources/effect/MatchPVP/BallState_Trail 没找到！");
            return;
        }
    }

    /// <summary>
    /// 关掉特效
    /// </summary>
    public void Clear()
    {
        TriggerHideTrail();
    }

    public void TriggerShowTrail()
    {

        if (TrailGO != null)
        { 
            TrailGO.SetActive(true);

            // Reparenting and zeroing the local position make the trail follow the ball's
            // transform.
            TrailGO.transform.parent = SingletonO<BasketBall>.Instance.BasketBallTransform;
            TrailGO.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// 关掉特效
    /// </summary>
    public void TriggerHideTrail()
    {
        if (TrailGO != null)
            TrailGO.SetActive(false);
    }
}
