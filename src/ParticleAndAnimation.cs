/*
 * Restarts every ParticleSystem and legacy Animation under this object, including inactive ones,
 * either looping or playing once; the ContextMenu attributes also expose both actions in the
 * Inspector.
 */
using UnityEngine;

/// <summary>
/// 粒子动画容器组件
/// 负责控制自身容器下所有粒子与动画文件的表现
/// </summary>
public class ParticleAndAnimation : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

	/// <summary>
    /// 持续性播放
	/// </summary>
    [ContextMenu("Play Loop")]
    public void PlayLoop()
    {
        ParticleSystem[] pss = base.GetComponentsInChildren<ParticleSystem>(true);
        foreach (var _ps in pss)
        {
            // The loop flag is set before Play so this run uses it.
            _ps.loop = true;
            _ps.Play();
        }
        Animation[] _bs = base.GetComponentsInChildren<Animation>(true);
        foreach (var _b in _bs)
        {
            _b.wrapMode = WrapMode.Loop;
            _b.Play();
        }
    }

    /// <summary>
    /// 单此播放
    /// </summary>
    [ContextMenu("Play Once")]
    public void PlayOnce()
    {
        ParticleSystem[] pss = base.GetComponentsInChildren<ParticleSystem>(true);
        foreach (var _ps in pss)
        {
            _ps.loop = false;
            _ps.Play();
        }
        Animation[] _bs = base.GetComponentsInChildren<Animation>(true);
        foreach (var _b in _bs)
        {
            // WrapMode.Once lets each animation stop after a single pass instead of repeating.
            _b.wrapMode = WrapMode.Once;
            _b.Play();
        }
    }
}
