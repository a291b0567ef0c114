/*
 * Drives one legacy Animation clip by hand for previewing. Play loads a state, SetAnimToTime poses
 * it at a fraction of its length, and SetAnimRange runs it across a fractional range. Update
 * advances the range and switches to PauseMode once the end is passed; LateUpdate then pins the
 * held time and disables the state so the pose stays frozen. All methods share mCurState,
 * mCurAnimTime and mPlayMode, and only SetAnimRange loads a clip by itself.
 */
using System;
using UnityEngine;

/// <summary>
/// 此类主要用于动画预览时制作动画。真正游戏逻辑中的动画控制，还是要靠状态机驱动
/// </summary>
public class AnimationControl : MonoBehaviour
{
    public const string mPlayAnimName = "bag_0001_01";

    private Animation mAnimation;
    private AnimationState mCurState;
    private float mCurAnimTime = 0;
    private float mAnimTotalTime = 0;

    private float mFromTime = 0;
    private float mToTime = 0;

    private string mAnimName = string.Empty;
    private bool mPlay = false;
    private float mSpeed = 1f;
    private ANIMPLAYMODE mPlayMode = ANIMPLAYMODE.PauseMode;

    void Awake()
    {
        mAnimation = this.GetComponent<Animation>();
        if (mAnimation == null)
        {
            mAnimation = gameObject.AddComponent<Animation>();
        }

        if (mAnimation != null)
        {
            // Culling by renderers lets Unity skip animating the object while none of its
            // renderers are visible.
            mAnimation.cullingType = AnimationCullingType.BasedOnRenderers;
        }

        mAnimation.playAutomatically = false;
        mAnimation.Stop();
    }

    public void Update()
    {
        if (mPlayMode == ANIMPLAYMODE.RangePlayMode)
        {
            if (mFromTime == mToTime)
            {
                return;
            }

            float deltaTime = Time.deltaTime * mSpeed;
            // Time is read from the state rather than accumulated, so mCurAnimTime is where the
            // clip will be after this frame, and the checks below catch the frame that would pass
            // mToTime.
            mCurAnimTime = mCurState.time + deltaTime;
            if (mFromTime < mToTime)
            {
                if (mCurAnimTime > mToTime)
                {
                    mPlayMode = ANIMPLAYMODE.PauseMode;
                }
            }
            else if (mFromTime > mToTime)
            {
                if (mCurAnimTime < mToTime)
                {
                    mPlayMode = ANIMPLAYMODE.PauseMode;
                }
            }
        }
    }

    public void LateUpdate()
    {
        if (mCurState != null)
        {
            if (mPlayMode == ANIMPLAYMODE.PauseMode || mPlayMode == ANIMPLAYMODE.ImmediatePlayMode)
            {
                // Unity samples enabled states between Update and LateUpdate. Pinning the time and
                // disabling the state here keeps the pose that was just shown, and speed is reset
                // for the next range.
                mCurState.time = mCurAnimTime;
                mCurState.weight = 1f;

                mCurState.enabled = false;
                mCurState.speed = 1f;
                mSpeed = 1f;
            }
        }
    }

    public void Play(string stateName)
    {
        if (mAnimation == null)
        {
            return;
        }

        // Asking for the clip already loaded does nothing and does not rewind it. stateName must
        // name a clip on the Animation component, because its state's length is read at once.
        if (mAnimName.Equals(stateName) == false)
        {
            if (mCurState != null)
            {
                mCurState.enabled = false;
                mCurState.weight = 0f;

                mAnimation.Stop(mAnimName);
            }

            mCurState = mAnimation[stateName];
            mAnimName = stateName;
            mCurAnimTime = 0f;
            mAnimTotalTime = mCurState.length;

            mCurState.enabled = false;
            mCurState.weight = 1f;
            mCurState.speed = 1f;
            mCurState.time = 0f;

            mPlayMode = ANIMPLAYMODE.PauseMode;
        }
    }

    public void Pause()
    {
        if (mCurState != null)
        {
            mCurAnimTime = mCurState.time;
            mCurState.weight = 1f;
            mCurState.speed = 1f;
            mCurState.enabled = false;

            mSpeed = 1.0f;
            mPlayMode = ANIMPLAYMODE.PauseMode;
        }
    }

    public void Stop()
    {
        if (mAnimation != null)
        {
            mAnimation.Stop();
            mCurState = null;
            mAnimName = string.Empty;
            mCurAnimTime = 0f;
            mAnimTotalTime = 0f;

            mFromTime = 0;
            mToTime = 0;

            mSpeed = 1.0f;
            mPlayMode = ANIMPLAYMODE.PauseMode;
        }
    }

    public void SetAnimToTime(float fPercent)
    {
        if (mCurState != null)
        {
            // fPercent is a fraction of the clip length: 0.5 on a 4 s clip poses it at 2 s.
            mCurAnimTime = fPercent * mAnimTotalTime;
            mCurState.time = mCurAnimTime;
            mCurState.weight = 1f;
            mCurState.enabled = true;

            mPlayMode = ANIMPLAYMODE.ImmediatePlayMode;
        }
    }

    public void SetAnimRange(float fFrom, float fTo, float fTime)
    {
        if (mPlay == false)
        {
            mPlay = true;
            Play(mPlayAnimName);
        }

        if (mCurState != null)
        {
            mFromTime = fFrom * mAnimTotalTime;
            mToTime = fTo * mAnimTotalTime;

            mCurAnimTime = mFromTime;
            mCurState.time = mCurAnimTime;
            // Speed is set so the range takes fTime seconds. fFrom 0.2 and fTo 0.6 on a 5 s clip
            // give 1 s to 3 s; with fTime 2 that is speed 1. Swapping the ends gives speed -1, and
            // the clip plays backwards.
            mCurState.speed = mSpeed = ((mToTime - mFromTime) / fTime);
            mCurState.weight = 1f;
            mCurState.enabled = true;

            mPlayMode = ANIMPLAYMODE.RangePlayMode;
        }
    }
}
