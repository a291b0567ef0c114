// Stand-in for LeanTween: value, local-Y move and scale tweens on a game object, run each frame by a hidden
// updater behaviour, with an easing and a completion callback. Easings other than linear and easeInOutQuint run
// linear.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
    notUsed,
    linear,
    easeOutQuad,
    easeInQuad,
    easeInOutQuad,
    easeInCubic,
    easeOutCubic,
    easeInOutCubic,
    easeInQuart,
    easeOutQuart,
    easeInOutQuart,
    easeInQuint,
    easeOutQuint,
    easeInOutQuint,
    easeInSine,
    easeOutSine,
    easeInOutSine,
    easeInExpo,
    easeOutExpo,
    easeInOutExpo,
    easeInCirc,
    easeOutCirc,
    easeInOutCirc,
    easeInBounce,
    easeOutBounce,
    easeInOutBounce,
    easeInBack,
    easeOutBack,
    easeInOutBack,
    easeInElastic,
    easeOutElastic,
    easeInOutElastic,
    easeSpring,
    easeShake,
    punch,
    once,
    clamp,
    pingPong,
    animationCurve
}

public class LTDescr
{
    internal GameObject mTarget;
    internal Action<float> mApply;
    internal float mTime;
    internal float mPassed;
    internal LeanTweenType mEase = LeanTweenType.linear;
    internal Action mOnComplete;

    public LTDescr setEase(LeanTweenType ease)
    {
        mEase = ease;
        return this;
    }

    public LTDescr setOnComplete(Action onComplete)
    {
        mOnComplete = onComplete;
        return this;
    }

    /// <summary>Moves the tween on by dt; tells whether it has ended.</summary>
    internal bool Step(float dt)
    {
        if (mTarget == null)
        {
            return true;
        }
        mPassed += dt;
        float t = mTime > 0f ? Mathf.Clamp01(mPassed / mTime) : 1f;
        // setEase keeps any type, but only easeInOutQuint is read here; with easeOutBack, for
        // instance, t runs straight from 0 to 1, where LeanTween overshoots past the end value and
        // then settles back.
        if (mEase == LeanTweenType.easeInOutQuint)
        {
            t = t < 0.5f ? 16f * t * t * t * t * t : 1f - (float)Math.Pow(-2f * t + 2f, 5) / 2f;
        }
        mApply(t);
        if (mPassed < mTime)
        {
            return false;
        }
        if (mOnComplete != null)
        {
            mOnComplete();
        }
        return true;
    }
}

public class LeanTween : MonoBehaviour
{
    private static readonly List<LTDescr> sTweens = new List<LTDescr>();
    private static LeanTween sUpdater;

    public static LTDescr value(GameObject gameObject, Action<float> callOnUpdate, float from, float to, float time)
    {
        return Add(gameObject, time, t => callOnUpdate(Mathf.Lerp(from, to, t)));
    }

    public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
    {
        Transform trans = gameObject.transform;
        float from = trans.localPosition.y;
        return Add(gameObject, time, t =>
        {
            Vector3 p = trans.localPosition;
            p.y = Mathf.Lerp(from, to, t);
            trans.localPosition = p;
        });
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        Transform trans = gameObject.transform;
        Vector3 from = trans.localScale;
        return Add(gameObject, time, t => trans.localScale = Vector3.Lerp(from, to, t));
    }

    private static LTDescr Add(GameObject target, float time, Action<float> apply)
    {
        if (sUpdater == null)
        {
            GameObject go = new GameObject("~LeanTween");
            DontDestroyOnLoad(go);
            sUpdater = go.AddComponent<LeanTween>();
            sTweens.Clear();
        }
        LTDescr d = new LTDescr { mTarget = target, mTime = time, mApply = apply };
        sTweens.Add(d);
        return d;
    }

    void Update()
    {
        foreach (LTDescr d in sTweens.ToArray())
        {
            if (d.Step(Time.deltaTime))
            {
                sTweens.Remove(d);
            }
        }
    }
}
