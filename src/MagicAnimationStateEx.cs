/*
 * Drives one Unity AnimationState by hand from a magic file: each frame PreUpdate advances the
 * time and computes a world position, PostUpdate fires the action keys whose times fall between
 * the previous and current time and raises the finish callback, and LateUpdate writes the time
 * back to the state and disables it. ComputeScale must run before positions are asked for with
 * translation, because it fills the local start and end points, change times, origin rotation,
 * factor and position curves that GetWorldPosition reads. Reset clears every field for reuse,
 * while Init clears only timing, mode, speed, fades and the finished flag. GetWorldPositionOnDraw
 * repeats the position math on its own last-position and delta fields, so sampling for drawing
 * leaves playback blending untouched.
 */
using UnityEngine;

public class MagicAnimationStateEx
{
    /// <summary>
    /// Anim owner.
    /// </summary>
    public MagicControlEx mOwner;

    public string mStateName = string.Empty;
    
	private AnimationState _mState;
    /// <summary>
    /// The setter keeps mStateName in step with the state's name, and a null state gives an empty
    /// name.
    /// </summary>
    public AnimationState mState
    {
        get { return _mState; }
        set
        {
            _mState = value;

            if (_mState != null)
                mStateName = _mState.name;
            else
                mStateName = string.Empty;
        }
    }

    /// <summary>
    /// Magic file asset.
    /// </summary>
    public MagicFile mMagicFile;

    /// <summary>
    /// Current animation keys array.
    /// </summary>
    public ActionKey[] mKeys;

    /// <summary>
    /// Animation curves.
    /// </summary>
    public AnimationCurve mAnimCurveX;
    public AnimationCurve mAnimCurveY;
    public AnimationCurve mAnimCurveZ;

    /// <summary>
    /// Rotation curves are read only by GetLocalRotation; ComputeScale fills only the position
    /// curves.
    /// </summary>
    public AnimationCurve mAnimRotationX;
    public AnimationCurve mAnimRotationY;
    public AnimationCurve mAnimRotationZ;
    public AnimationCurve mAnimRotationW;

    /// <summary>
    /// A yaw about the up axis, set in ComputeScale, that turns the clip's own horizontal
    /// start-to-end direction onto the source-to-target direction.
    /// </summary>
    public Quaternion mOriginRotation = Quaternion.identity;

    /// <summary>
    /// The source and target position.
    /// </summary>
    public Vector3 mLastSourcePostion = Vector3.zero;
    public Vector3 mLastTargetPostion = Vector3.zero;

    /// <summary>
    /// mVecCurPos is overwritten by GetWorldPosition, and mVecLastPos holds its previous result as
    /// the base of the next blend.
    /// </summary>
    public Vector3 mVecCurPos = Vector3.zero;
    public Vector3 mVecLastPos = Vector3.zero;
    /// <summary>
    /// The OnDraw fields are the drawing counterparts, written only by GetWorldPositionOnDraw.
    /// </summary>
    public Vector3 mVecLastPosOnDraw = Vector3.zero;
    /// <summary>
    /// mDelta is the offset between the scaled and the unscaled rotated curve position, captured in
    /// the change window and added back after it.
    /// </summary>
    public Vector3 mDelta = Vector3.zero;
    public Vector3 mDeltaOnDraw = Vector3.zero;

    public Vector3 mLocalStartPos = Vector3.zero;
    public Vector3 mLocalEndPos = Vector3.zero;

    /// <summary>
    /// These times come from the magic file's begin and end change events in ComputeScale.
    /// </summary>
    public float mBeginChangeTime = 0;
    public float mEndChangeTime = 0;

    /// <summary>
    /// The duration of the straight source-to-target move when there is no translation window; zero
    /// or less means the whole clip length is used.
    /// </summary>
    public float mEndChangeTime_NoTrans = 0;

    /// <summary>
    /// Length of the change window, used as the divisor of the middle window's blend.
    /// </summary>
    public float mDeltaChangeTime = 0;

    /// <summary>
    /// Last and current cur time.
    /// </summary>
    public float mLastTime = 0;
    /// <summary>
    /// PostUpdate fires keys in the half-open window from mLastTime up to but not including
    /// mCurTime.
    /// </summary>
    public float mCurTime = 0;

    /// <summary>
    /// Current animation duration.
    /// </summary>
    public float mAnimTime = 0;

    /// <summary>
    /// Current animation wrap mode.
    /// </summary>
    public WrapMode mWrapMode = WrapMode.Default;

    /// <summary>
    /// Current animation play mode.
    /// </summary>
    public MagicPlayMode mMagicPlayMode = MagicPlayMode.FinishMode;

    /// <summary>
    /// Current animation speed.
    /// </summary>
    public float mSpeed = 1.0f;

    /// <summary>
    /// Current animation played factor，only use when set source target.
    /// </summary>
    public float mFactor = 1.0f;

    /// <summary>
    /// Current animation fade in.
    /// </summary>
    public float mAnimationFadeInTime = 0.0f;

    /// <summary>
    /// Current animation fade out.
    /// </summary>
    public float mAnimationFadeOutTime = 0.0f;

    /// <summary>
    /// Current animation with trans.
    /// </summary>
    public bool mWithTrans = false;

    /// <summary>
    /// Animation send finish trigger or not.
    /// </summary>
    public bool mAnimFinishedTrigger = false;

    /// <summary>
    /// Current animation set source and target.
    /// </summary>
    public bool mSetSourceTarget = false;

    /// <summary>
    /// Set cur rotation?
    /// </summary>
    public bool mSetRotation = false;

    /// <summary>
    /// Current animation delta time.It is very important!!!
    /// </summary>
    public static float s_DeltaTime = 0.02f;

    /// <summary>
    /// Reset.
    /// </summary>
    public void Reset()
    {
        mOwner              = null;
		// Assigned through the property, so mStateName is cleared as well.
		mState              = null;
        mMagicFile          = null;
        mKeys               = null;
        mAnimCurveX         = null;
        mAnimCurveY         = null;
        mAnimCurveZ         = null;

        mAnimRotationX = null;
        mAnimRotationY = null;
        mAnimRotationZ = null;
        mAnimRotationW = null;

        mOriginRotation     = Quaternion.identity;

        mLastSourcePostion  = Vector3.zero;
        mLastTargetPostion  = Vector3.zero;

        mVecCurPos          = Vector3.zero;
        mVecLastPos         = Vector3.zero;
        mVecLastPosOnDraw   = Vector3.zero;
        mDelta              = Vector3.zero;
        mDeltaOnDraw        = Vector3.zero;

        mLocalStartPos      = Vector3.zero;
        mLocalEndPos        = Vector3.zero;

        mBeginChangeTime    = 0;
        mEndChangeTime      = 0;
        mEndChangeTime_NoTrans = 0;
        mDeltaChangeTime    = 0;
        mLastTime           = 0;
        mCurTime            = 0;

        mAnimTime           = 0;
        mWrapMode           = WrapMode.Default;
        mMagicPlayMode      = MagicPlayMode.FinishMode;

        mSpeed              = 1.0f;
        mFactor             = 1.0f;

        mAnimationFadeInTime= 0.0f;
        mAnimationFadeOutTime=0.0f;
		mWithTrans = false;
        mAnimFinishedTrigger = false;

        mSetSourceTarget    = false;
        mSetRotation = false;
    }

    /// <summary>
    /// Init.
    /// </summary>
    public void Init()
    {
        // Leaves owner, file, keys, curves, positions, change times and mWithTrans as they are.
        mLastTime = 0;
        mCurTime = 0;
        mAnimTime = 0;
        mWrapMode = WrapMode.Default;
        mMagicPlayMode = MagicPlayMode.FinishMode;
        mSpeed = 1.0f;

        mAnimationFadeInTime = 0.0f;
        mAnimationFadeOutTime = 0.0f;

        mAnimFinishedTrigger = false;
    }

    /// <summary>
    /// Updatecurposition this frame.
    /// </summary>
    public void PreUpdate()
    {
        // In FinishMode mCurTime is not advanced, so the position stays where it last was.
        switch (mMagicPlayMode)
        {
            case MagicPlayMode.PlayMode:
                {
                    // The frame step is scaled by mSpeed, e.g. a 0.02 s frame at speed 1.5
                    // advances 0.03 s.
                    float delta = Time.deltaTime * mSpeed;
                    // A state time of 0 while mCurTime is past half the length is taken as the
                    // state having jumped back after the end, e.g. length 2, mCurTime 1.9, state
                    // time 0 gives 2 plus the step instead of restarting near 0.
                    if (mState.time == 0.0f && mCurTime > mState.length / 2.0f)
                    {
                        // 如果是走到末尾了，InEditor的模式，是不会将dt增加的，继续加上dt即可
                        mCurTime = mState.length + delta;
                    }
                    else
                    {
                        // Normally continues from the state's time, which LateUpdate set to
                        // mCurTime last frame.
                        mCurTime = mState.time + delta;
                    }

                    if (mWrapMode == WrapMode.Loop)
                    {
                        // Looping wraps by mAnimTime rather than the state length, e.g. 2.05 with
                        // mAnimTime 2 becomes 0.05.
                        mCurTime %= mAnimTime;
                    }

                    // Compute position.
                    this.mVecCurPos = GetWorldPosition(mCurTime);
                }
                break;

            case MagicPlayMode.FinishMode:
                break;
        }
    }

    /// <summary>
    /// Main trigger function.
    /// </summary>
    public void PostUpdate()
    {
        // Only PlayMode fires keys or the finish callback.
        if (mMagicPlayMode != MagicPlayMode.PlayMode)
        {
            return;
        }

        // With null keys the key loop is skipped but the time update and finish checks still run.
        if (mKeys != null && mKeys.Length >= 0)
        {
            string curStateName = mMagicFile.getCurStateName();
            int nCount = mKeys.Length;
            string strPath = string.Empty;

            for (int i = 0; i < nCount; ++i)
            {
                // A key at exactly mCurTime waits for the next frame, e.g. window 0.40 to 0.42
                // fires a key at 0.40 but not one at 0.42; a key at 0 fires on the first frame
                // because mLastTime starts at 0.
                if (mKeys[i].time >= mLastTime && mKeys[i].time < mCurTime)
                {
                    switch (mKeys[i].actionType)
                    {
                        case ActionKeyType.MT_NONE:
                            // The continue cases skip the broadcast below; the break cases leave
                            // the switch and broadcast ANIM_KEY_EVT.
                            continue;

                        // 播放粒子事件.
                        case ActionKeyType.MT_EFFECT:
                        case ActionKeyType.MT_TRAIL:
                            {
                                // An empty file name plays nothing, and the key still skips the
                                // broadcast.
                                if (mKeys[i].fileName.Length > 0)
                                {
                                    strPath = "Effect/MatchEffect/";
                                    strPath += mKeys[i].fileName;
                                    // The key position is added to the owner's world position
                                    // without being turned by the owner's rotation; the key
                                    // rotation is taken as Euler angles.
                                    Vector3 pos = mOwner.transform.position + mKeys[i].positiion;
                                    EffectSys.Instance.PlayEffect(strPath, null, pos, Quaternion.Euler(mKeys[i].rotation), mKeys[i].scale);
                                }
                            }
                            continue;

                        // 播放声音事件.
                        case ActionKeyType.MT_SOUND:
                            {
                                if (mKeys[i].fileName.Length > 0)
                                {
                                    // The sound is tied to the owner's transform and user id.
                                    SoundSys.Instance.PlayAnimSound(mKeys[i].fileName, mOwner.transform,mOwner.mUserID);
                                }
                            }
                            continue;

                        case ActionKeyType.MT_CAMERAPATH:
                            strPath = "Path/";
                            continue;

                        //比赛
                        case ActionKeyType.MT_EVTEND:
                            continue;
                        case ActionKeyType.MT_EVENTBEGIN:
                            // Game keys such as this one do nothing here and reach the broadcast
                            // with their action type and the owner's user id.
                            break;
                        case ActionKeyType.MT_SHOOTBALLOUT:
                            break;
                        case ActionKeyType.MT_STEALBALL:
                            break;

                        case ActionKeyType.MT_CATCHBALL:
                            break;

                        case ActionKeyType.MT_BLOCKBALL:
                            break;

                        case ActionKeyType.MT_LOSEBALL:
                            break;

                        case ActionKeyType.MT_LAYUPBALLOUT:
                            break;

                        case ActionKeyType.MT_REBOUNDBALL:
                            break;

                        case ActionKeyType.MT_TIPINBALL:
                            break;

                        //扣篮路线
                        case ActionKeyType.MT_BEGINROTATE:
                            break;

                        case ActionKeyType.MT_ENDROTATE:
                            break;

                        //变向假动作
                        case ActionKeyType.MT_FAKEEND:
                            break;

                        //假动作
                        case ActionKeyType.MT_DFAKEEND:
                            break;

						case ActionKeyType.MT_HANDINEFFECT:
							//  交接球的特效和球落地的特效.
							break;
                    }

                    // A listener may switch the owner to another state, so the check below runs
                    // after each broadcast.
                    CEventMgr.Instance.TriggerEvent(new CGameEvent((int)GameEvent.ANIM_KEY_EVT, mKeys[i].actionType, mOwner.mUserID));
                    //如果当前攻击被打断,就直接返回
                    if (!mOwner.IsTheSameWithmCurState(this))
                    {
                        // Returning here skips the mLastTime update and the finish checks for this
                        // state.
                        return;
                    }
                }
            }
        }

        // The next frame's window starts where this one ended.
        mLastTime = mCurTime;

        // Fires once, early by the fade-out time, and never for looping clips, e.g. mAnimTime 2
        // and fade-out 0.3 fire on the first frame with mCurTime above 1.7.
        if (mAnimFinishedTrigger == false && mCurTime > mAnimTime - mAnimationFadeOutTime && mWrapMode != WrapMode.Loop)
        {
            mAnimFinishedTrigger = true;
            OnAnimFinished();
        }

        // Past the end, a loop wraps both times, and any other mode stops in FinishMode, firing
        // the callback if the early check has not.
        if (mCurTime > mAnimTime)
        {
            if (mWrapMode == WrapMode.Loop)
            {
                // Both times take the wrapped value so the next key window starts from it.
                mLastTime %= mAnimTime;
                mCurTime = mLastTime;
            }
            else
            {
                mMagicPlayMode = MagicPlayMode.FinishMode;
                if (mAnimFinishedTrigger == false)
                {
                    mAnimFinishedTrigger = true;
                    OnAnimFinished();
                }
            }
        }
    }

    /// <summary>
    /// Fadeing this frame.
    /// </summary>
    public bool FadeOutAnimation(float aI)
    {
        // A missing state counts as fully faded.
        if (this.mState == null)
            return true;

        // aI is a time step, so the weight falls by aI over the fade-out time, e.g. 0.02 with a
        // 0.2 s fade drops 0.1 per call and disables the state after 10 calls.
        this.mState.weight -= aI / mAnimationFadeOutTime;
        if (this.mState.weight <= 0.0f)
        {
            this.mState.enabled = false;
            return true;
        }

        return false;
    }

    /// <summary>
    /// fade in
    /// </summary>
    public void FadeInCurrentState()
    {
        if (this.mMagicPlayMode == MagicPlayMode.PlayMode)
        {
            // Weight ramps from 0 to 1 over the first fade-in seconds, e.g. a 0.25 s fade at time
            // 0.1 gives 0.4.
            this.mState.weight = Mathf.Clamp(this.mCurTime / mAnimationFadeInTime, 0, 1);
        }
    }

    /// <summary>
    /// Process something after animation was computed.
    /// </summary>
    public void LateUpdate()
    {
        switch (mMagicPlayMode)
        {
            case MagicPlayMode.PlayMode:
                {
                    // Writes the time back so the next PreUpdate reads it, and leaves the state
                    // disabled with full weight.
                    mState.time = mCurTime;
                    mState.weight = 1.0f;
                    mState.enabled = false;
                }
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Get animation weight.
    /// </summary>
    public float GetAnimationWeight()
    {
        // Requires mState to be set.
        return mState.weight;
    }

    /// <summary>
    /// Get animation name.
    /// </summary>
    public string GetAnimationName()
    {
        // Takes the name from the magic file, not from the AnimationState as mStateName does.
        return (mMagicFile == null) ? string.Empty : mMagicFile.stateName;
    }

    /// <summary>
    /// Compute animation scale.
    /// </summary>
    public void ComputeScale()
    {
        // Needs mMagicFile and both mLastSourcePostion and mLastTargetPostion set beforehand.
        mLocalStartPos = mMagicFile.getLocalStartPos();
        mLocalEndPos = mMagicFile.getLocalEndPos();

        mBeginChangeTime = mMagicFile.GetMagicEventTime(ActionKeyType.MT_BEGINCHANGE);
        mEndChangeTime = mMagicFile.GetMagicEventTime(ActionKeyType.MT_ENDCHANGE);
        mEndChangeTime_NoTrans = mMagicFile.GetMagicEventTime(ActionKeyType.MT_ENDCHANGE_NOTRANS);

        // mWithTrans stays true once set and turns on when either change time is positive; the
        // early return leaves rotation, factor and curves from before.
        mWithTrans = mWithTrans || (mBeginChangeTime > 0 || mEndChangeTime > 0);

        if (IsWithTrans() == false)
        {
            return;
        }

        mDeltaChangeTime = mEndChangeTime - mBeginChangeTime;

        // Horizontal direction the clip itself travels.
        Vector3 vStart = mLocalEndPos - mLocalStartPos;
        vStart.y = 0;

        // 使用位移,则方向是(0,0,1)防止除零
        if (vStart == Vector3.zero)
        {
            vStart = Vector3.forward;
        }

        // 最后的位置是目标位置+创建的时候的偏移
        Vector3 vEnd = mLastTargetPostion - mLastSourcePostion;
        vEnd.y = 0;

        bool bSameTarget = false;

        // 目标的那个位置和施法者的位置是一样的,则目标的位置使用施法者的方向(0,0,1)
        if (vEnd == Vector3.zero)
        {
            vEnd = Vector3.forward;
            bSameTarget = true;
        }

        // 求两个三维向量的夹角
        float fAngle = Vector3.Angle(vStart, vEnd);

        // 这个是用来表征是否左右的，
        Vector3 fDot = Vector3.Cross(Vector3.up, vStart);
        // The unsigned angle gets its sign from which side of vStart the target lies, e.g. vStart
        // forward and vEnd (1,0,1) give Cross (1,0,0), a positive dot and +45 degrees, turning the
        // clip to the right.
        float fSelf = Vector3.Dot(fDot, vEnd);

        if (fSelf <= 0)
        {
            fAngle = -fAngle;
        }

        mOriginRotation = Quaternion.AngleAxis(fAngle, Vector3.up);

        // The end offset is used only outside the MagicEditor config and when the file asks for
        // it, turned by mOriginRotation; the rotation itself is not recomputed.
        if (CGameRoot.Instance.mConfigType != EGameRootCfgType.MagicEditor && mMagicFile.getUseEndOffset())
        {
            mLastTargetPostion += mOriginRotation * mMagicFile.getEndOffset();

            // recompute vEnd.
            vEnd = mLastTargetPostion - mLastSourcePostion;
        }

        // recompute vStart and vEnd.
        vStart = mLocalEndPos - mLocalStartPos;
        // vEnd's height is cleared again below because the recomputed vEnd includes it.
        vStart.y = 0;
        if (vStart == Vector3.zero)
        {
            vStart = Vector3.forward;
        }
        vEnd.y = 0;

        // recompute fFactor.
        if (bSameTarget == true)
        {
            // A target on the source keeps the clip's own length even if an end offset moved the
            // target.
            mFactor = 1.0f;
        }
        else
        {
            // Ratio of horizontal distances, e.g. a clip travelling 2 toward a target 5 away gives
            // 2.5, which scales x and z in the change window.
            mFactor = vEnd.magnitude / vStart.magnitude;
        }

        mAnimCurveX = mMagicFile.getAnimCurveX();
        mAnimCurveY = mMagicFile.getAnimCurveY();
        mAnimCurveZ = mMagicFile.getAnimCurveZ();
    }

    /// <summary>
    /// 得到动作的本地旋转.
    /// </summary>
    public Quaternion GetLocalRotation(float fTime)
    {
        Quaternion result = Quaternion.identity;
        // A curve with fewer than two keys is skipped and its component keeps the identity value.
        if (this.mAnimRotationX != null && this.mAnimRotationX.length >= 2)
        {
            result.x = this.mAnimRotationX.Evaluate(fTime);
        }

        if (this.mAnimRotationY != null && this.mAnimRotationY.length >= 2)
        {
            result.y = this.mAnimRotationY.Evaluate(fTime);
        }

        if (mAnimRotationZ != null && mAnimRotationZ.length >= 2)
        {
            result.z = mAnimRotationZ.Evaluate(fTime);
        }

        if (mAnimRotationW != null && mAnimRotationW.length >= 2)
        {
            result.w = mAnimRotationW.Evaluate(fTime);
        }

        return result;
    }

    /// <summary>
    /// 得到动作的本地坐标.
    /// </summary>
    public Vector3 GetLocalPosition(float fTime)
    {
        // A curve with fewer than two keys is skipped and its axis stays 0.
        Vector3 result = Vector3.zero;

        if (this.mAnimCurveX != null && this.mAnimCurveX.length >= 2)
        {
            result.x = this.mAnimCurveX.Evaluate(fTime);
        }

        if (this.mAnimCurveY != null && this.mAnimCurveY.length >= 2)
        {
            result.y = this.mAnimCurveY.Evaluate(fTime);
        }

        if (mAnimCurveZ != null && mAnimCurveZ.length >= 2)
        {
            result.z = mAnimCurveZ.Evaluate(fTime);
        }

        return result;
    }

    /// <summary>
    /// Get position from animation curve.
    /// </summary>
    public Vector3 GetWorldPosition(float fTime)
    {
        // With translation the clip is split into before, inside and after the change window.
        if (IsWithTrans())
        {
            if (fTime < mBeginChangeTime)
            {
                // Before the window the curve offset from the local start is only rotated and
                // placed at the source, with no scaling.
                mVecCurPos              = GetLocalPosition(fTime) - mLocalStartPos;
                mVecCurPos              = mOriginRotation * mVecCurPos;
                mVecCurPos.x            = mVecCurPos.x * 1.0f;
                mVecCurPos.z            = mVecCurPos.z * 1.0f;
                mVecCurPos              += mLastSourcePostion;
            }
            else if (fTime > mEndChangeTime)
            {
                // After the window the unscaled path is shifted by the last captured mDelta, then
                // blended from the last position and toward the target.
                mVecCurPos              = GetLocalPosition(fTime) - mLocalStartPos;
                mVecCurPos              = mOriginRotation * mVecCurPos;
                mVecCurPos.x            *= 1.0f;
                mVecCurPos.z            *= 1.0f;
                mVecCurPos              += mLastSourcePostion;
                mVecCurPos              += mDelta;
                
                // c runs from 0 at the end change to 1 at mAnimTime, e.g. end change 1.5, length 2
                // and time 1.75 give 0.5, so the result lands on the target at the end.
                float c = (fTime - mEndChangeTime) / (mAnimTime - mEndChangeTime);
                c = Mathf.Clamp01(c);

                mVecCurPos = mVecLastPos * (1.0f - c) + c * mVecCurPos;
                mVecCurPos = mVecCurPos * (1.0f - c) + c * mLastTargetPostion;
            }
            else
            {
                mVecCurPos              = GetLocalPosition(fTime) - mLocalStartPos;
                mVecCurPos              = mOriginRotation * mVecCurPos;
                mVecCurPos.x            *= mFactor;
                mVecCurPos.z            *= mFactor;
                mVecCurPos              += mLastSourcePostion;
                // Records how far scaling moved the point from the unscaled path, so the after
                // window continues from the shifted path.
                mDelta                  = mVecCurPos - mLastSourcePostion - mOriginRotation * GetLocalPosition(fTime);

                // The blend reaches full weight a third of the way through the window, e.g. begin
                // 0.5, window 0.6 and time 0.6 give 0.5.
                float c = (fTime - mBeginChangeTime) * 3 / mDeltaChangeTime;
                c = Mathf.Clamp01(c);

                mVecCurPos = mVecLastPos * (1.0f - c) + c * mVecCurPos;
            }
        }
        else if (mSetSourceTarget == true)
        {
            // Without translation the position moves straight from source to target; Vector3.Lerp
            // clamps, so it holds at the target once c passes 1.
            float c = fTime / (mEndChangeTime_NoTrans > 0 ? mEndChangeTime_NoTrans : mAnimTime);
            mVecCurPos = Vector3.Lerp(mLastSourcePostion, mLastTargetPostion, c);
        }

        // Stored on every call as the base of the next blend; when neither branch runs, the
        // previous position is returned unchanged.
        mVecLastPos = mVecCurPos;
        return mVecCurPos;
    }

    /// <summary>
    /// Same windows as GetWorldPosition but writes only mDeltaOnDraw and mVecLastPosOnDraw, and
    /// returns zero when neither branch runs.
    /// </summary>
    public Vector3 GetWorldPositionOnDraw(float fTime)
    {
        Vector3 result = Vector3.zero;

        if (IsWithTrans())
        {
            if (fTime < mBeginChangeTime)
            {
                result = GetLocalPosition(fTime) - mLocalStartPos;
                result = mOriginRotation * result;
                result.x = result.x * 1.0f;
                result.z = result.z * 1.0f;
                result = result + mLastSourcePostion;
            }
            else if (fTime > mEndChangeTime)
            {
                result = GetLocalPosition(fTime) - mLocalStartPos;
                result = mOriginRotation * result;
                result.x *= 1.0f;
                result.z *= 1.0f;
                result = result + mLastSourcePostion;
                result += mDeltaOnDraw;
                float c = (fTime - mEndChangeTime) / (mAnimTime - mEndChangeTime);

                c = Mathf.Clamp01(c);
                result = mVecLastPosOnDraw * (1.0f - c) + c * result;
                result = result * (1.0f - c) + c * mLastTargetPostion;
            }
            else
            {
                result = GetLocalPosition(fTime) - mLocalStartPos;
                result = mOriginRotation * result;
                result.x = result.x * mFactor;
                result.z = result.z * mFactor;
                result = result + mLastSourcePostion;
                mDeltaOnDraw = result - mLastSourcePostion - mOriginRotation * GetLocalPosition(fTime);

                float c = (fTime - mBeginChangeTime) * 3 / mDeltaChangeTime;
                c = Mathf.Clamp01(c);
                result = mVecLastPosOnDraw * (1.0f - c) + c * result;
            }
        }
        else if (mSetSourceTarget == true)
        {
            float c = fTime / (mEndChangeTime_NoTrans > 0 ? mEndChangeTime_NoTrans : mAnimTime);

            result = Vector3.Lerp(mLastSourcePostion, mLastTargetPostion, c);
        }

        mVecLastPosOnDraw = result;

        return result;
    }

    public bool IsWithTrans()
    {
        return mWithTrans;
    }


    /// <summary>
    /// Send event this frame.
    /// </summary>
    void OnAnimFinished()
    {
        // Uses the AnimationState's name, so mState must still be set when the owner exists.
        if (mOwner != null)
        {
            mOwner.OnAnimFinished(this.mState.name);
        }
    }
}
