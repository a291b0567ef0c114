// Stand-in for NGUI's tweens: UITweener moves a factor from 0 to 1 over its duration, one step each Update of the
// player loop, through its animation curve; TweenAlpha lerps the alpha of the UIRect beside it. RealTime is the
// unscaled frame time.
using UnityEngine;

public class UITweener : MonoBehaviour
{
    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(1f, 1f, 1f, 1f));
    public bool ignoreTimeScale = true;
    public float duration = 1f;

    private float mFactor;

    public void PlayForward()
    {
        enabled = true;
    }

    public void ResetToBeginning()
    {
        mFactor = 0f;
        OnUpdate(animationCurve.Evaluate(mFactor));
    }

    void Update()
    {
        float delta = ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime;
        mFactor = duration > 0f ? Mathf.Clamp01(mFactor + delta / duration) : 1f;
        OnUpdate(animationCurve.Evaluate(mFactor));
        if (mFactor >= 1f)
        {
            enabled = false;
        }
    }

    protected virtual void OnUpdate(float factor)
    {
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor)
    {
        UIRect rect = GetComponent<UIRect>();
        if (rect != null)
        {
            rect.alpha = Mathf.Lerp(from, to, factor);
        }
    }
}

public static class RealTime
{
    public static float deltaTime
    {
        get { return Time.unscaledDeltaTime; }
    }
}
