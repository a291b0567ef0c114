/*
 * Plays named clips on the legacy Animation component and crossfades between them, with each clip
 * wrapped in a MagicAnimationStateEx that the caster's MagicFile configures. Cast moves the
 * playing state into the fading list, then finds or creates the state for the new name. It sets
 * that state's fade times, speed, rotation and position-transition window, and primes it. Each
 * Update fades out the older states, advances the current one, and reports its position to the
 * character for mUserID and to the position callback. SetSourcePos, SetTargetPos and
 * SetStartRotation can prepare a state before Cast; states they create wait in the adding list
 * until Cast uses them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Ghost.Extensions;
public class MagicControlEx : MonoBehaviour
{
    public OnPositionChange mFuncPositionChange;
    public OnRotationChange mFuncRotationChange;

    /// <summary>
    /// Set by Cast and cleared by Stop; Update, LateUpdate and the playback helpers act only on
    /// this state.
    /// </summary>
    MagicAnimationStateEx mCurState = null;
    /// <summary>
    /// The last state Cast fully configured; Cast compares its clip name to decide whether to
    /// capture the root bone's rotation.
    /// </summary>
    MagicAnimationStateEx mLastState = null;
	/// <summary>
	/// Former current states whose weights Update lowers each frame; a state leaves this list when
	/// FadeOutAnimation returns true or it reaches FinishMode.
	/// </summary>
	BetterList<MagicAnimationStateEx> mFadingStates = new BetterList<MagicAnimationStateEx>();
	/// <summary>
	/// States created by AddState that are not yet current; Cast removes a state from here when it
	/// becomes current.
	/// </summary>
	BetterList<MagicAnimationStateEx> mAddingStates = new BetterList<MagicAnimationStateEx>();

    /// <summary>
    /// Zero means no character is looked up for position updates or trail cleanup.
    /// </summary>
    public ulong                        mUserID = 0;
    public MagicCaster                  mCaster = null;
    public Animation                    mAnimation = null;
    /// <summary>
    /// Found by name in Awake; Cast reads its local rotation when rotation is enabled.
    /// </summary>
    Transform                           mRootBoneTrans = null;

    /// <summary>
    /// Upper bound on fade time: a 2 s clip gives 2/5 = 0.4, clamped to 0.1; a 0.3 s clip keeps
    /// 0.06.
    /// </summary>
    static float                        mEndoffset = 0.1f;
    public static string                strRootBoneName = "Bip001";

    String                              mCurStateName = string.Empty;
    Vector3                             mVecCurPos = Vector3.zero;
    /// <summary>
    /// Position last delivered to the position callback; SendMessage only fires when the current
    /// position differs from it.
    /// </summary>
    Vector3                             mVecLastPos = Vector3.zero;
    /// <summary>
    /// Rotation reported through mFuncRotationChange; Update multiplies the state's origin rotation
    /// onto it every frame, so the value accumulates.
    /// </summary>
    Quaternion                          mRotation = Quaternion.identity;
    Quaternion                          mInvRotation = Quaternion.identity;
    /// <summary>
    /// Turns off automatic play and stops every clip, so nothing moves until Cast enables a state;
    /// AlwaysAnimate keeps sampling when the object is off screen.
    /// </summary>
    void Awake()
    {
        mAnimation = GetComponent<Animation>();
        if (mAnimation != null)
        {
            mAnimation.cullingType = AnimationCullingType.AlwaysAnimate;

            mAnimation.playAutomatically = false;
            mAnimation.Stop();
        }

        mRootBoneTrans = gameObject.FindNode(strRootBoneName);
    }
    void Start()
    {
      
    }
    /// <summary>
    /// States fade out before the current state updates, so a state Cast just revived has already
    /// left the fading list.
    /// </summary>
    void Update()
    {
        for (int i = 0; i < mFadingStates.size; ++i)
        {
			if (mFadingStates[i].FadeOutAnimation(Time.deltaTime) || mFadingStates[i].mMagicPlayMode == MagicPlayMode.FinishMode)
            {
                // Decrementing i after RemoveAt keeps the loop on the element that shifted into
                // slot i.
                mFadingStates.RemoveAt(i);
                --i;
            }
        }

        if (mCurState != null)
        {
            mCurState.PreUpdate();
            mCurState.FadeInCurrentState();

            // The position is read between the fade-in and PostUpdate, so SendMessage reports the
            // value computed in this frame.
            mVecCurPos = mCurState.mVecCurPos;

            SendMessage();

            mCurState.PostUpdate();


            if (mCurState.mSetRotation && mFuncRotationChange != null)
            {
                mRotation = mCurState.mOriginRotation * mRotation;
                mFuncRotationChange( mRotation.eulerAngles);
            }
        }
        
    }
    void LateUpdate()
    {
        // Paused and finished states skip their late update.
        if (mCurState != null && mCurState.mMagicPlayMode == MagicPlayMode.PlayMode)
        {
            mCurState.LateUpdate();
        }
    }

    /// <summary>
    /// Lets the caster react first, then flushes any position change still pending from the last
    /// frame.
    /// </summary>
    public void OnAnimFinished(string stateName)
    {
        if (mCaster != null)
        {
            mCaster.OnAnimFinished();

            SendMessage();
        }
    }

    public void SendMessage()
    {
        // Unchanged positions send nothing. mVecLastPos is only updated when a callback is set, so
        // without one the character is notified on every frame that the position differs.
        if (mVecLastPos != mVecCurPos)
        {
            if (mUserID != 0)
            {
                Character character = CharManager.Instance.getCharacter(mUserID);
                if (character != null)
                {
                    character.OnPositionChange(mVecCurPos);
                }
            }

            if (mFuncPositionChange != null)
            {
                mFuncPositionChange(mVecCurPos);
                mVecLastPos = mVecCurPos;
            }
        }
    }

    /// <summary>
    /// Reference comparison, so a different state object with the same clip name does not match.
    /// </summary>
    public bool IsTheSameWithmCurState(MagicAnimationStateEx eState)
    {
        return (mCurState == eState);
    }

    public void Reset()
    { 
    }

    #region  event API
    /// <summary>
    /// Does nothing unless the caster has a MagicFile for the name. Otherwise it reuses a fading,
    /// adding or current state, or queues a new one, and sets mSetSourceTarget so Cast will not
    /// overwrite the source with the transform position.
    /// </summary>
    public void SetSourcePos(string stateName, Vector3 position)
    {
        if (mCaster == null)
        {
            return;
        }

        MagicFile magicfile = mCaster.GetMagicFile(stateName);
        if (magicfile == null)
        {
            return;
        }

        MagicAnimationStateEx eState = GetState(stateName);
        if (eState == null)
        {
            eState = AddState(stateName);
        }

        if (eState != null)
        {
            eState.mVecLastPos = position;
            eState.mLastSourcePostion = position;
            eState.mMagicFile = magicfile;
			eState.mSetSourceTarget = true;
        }
    }

    /// <summary>
    /// Looks the state up by the file's current state name and returns zero when there is no file
    /// or no matching state.
    /// </summary>
    public Vector3 GetLastTargetPos(MagicFile magicFile)
    {
        if (magicFile == null)
        {
            return Vector3.zero;
        }
        string stateName = magicFile.getCurStateName();
        if (stateName.Length <= 0)
        {

        }

        MagicAnimationStateEx pState = GetState(stateName);
        if (pState != null)
        {
            return pState.mLastTargetPostion;
        }

        return Vector3.zero;
    }

    /// <summary>
    /// Same lookup and creation as SetSourcePos, but it also sets the owner and runs ComputeScale.
    /// Cast calls SetSourcePos before this when it fills in defaults.
    /// </summary>
    public void SetTargetPos(string stateName, Vector3 position)
    {
        if (mCaster == null)
        {
            return;
        }

        MagicFile magicfile = mCaster.GetMagicFile(stateName);
        if (magicfile == null)
        {
            return;
        }
        
        if (stateName.Length <= 0)
        {

        }

        MagicAnimationStateEx eState = GetState(stateName);
        if (eState == null)
        {
            eState = AddState(stateName);
        }

        if (eState != null)
        {
            eState.mOwner = this;
            eState.mLastTargetPostion = position;
            eState.mMagicFile = magicfile;
            eState.mSetSourceTarget = true;
            eState.ComputeScale();
        }
    }

    /// <summary>
    /// Copies the rotation flag and quaternion components from the file. When rotation is enabled,
    /// Cast replaces mOriginRotation with the transform's yaw, so a value set here before Cast does
    /// not survive it.
    /// </summary>
    public void SetStartRotation(MagicFile magicFile, Vector3 rotation)
    {
        if (magicFile == null)
        {
            return;
        }

        string stateName = magicFile.getCurStateName();

        MagicAnimationStateEx eState = GetState(stateName);
        if (eState == null)
        {
            eState = AddState(stateName);
        }
        
        if (eState != null)
        {
            eState.mSetRotation = magicFile.getCurStateRotation();
            if (eState.mSetRotation)
            {
                eState.mAnimRotationX = magicFile.getAnimRotationX();
                eState.mAnimRotationY = magicFile.getAnimRotationY();
                eState.mAnimRotationZ = magicFile.getAnimRotationZ();
                eState.mAnimRotationW = magicFile.getAnimRotationW();

                eState.mOriginRotation = Quaternion.Euler(rotation);
            }
        }
    }
    #endregion

    /// <summary>
    /// Returns early when the same clip is still playing and not finished, unless forceCast is set.
    /// </summary>
    public void Cast(string stateName, float fSpeedScale, bool forceCast = false)
    {
        if (mAnimation == null || mCaster == null)
        {
            return;
        }

        if (mCurState != null && mCurState.mState != null && mCurState.mStateName.Equals(stateName) && mCurState.mMagicPlayMode != MagicPlayMode.FinishMode && !forceCast)
        {
            return;
        }

        MagicFile magicfile = mCaster.GetMagicFile(stateName);
        if (magicfile == null)
        {
            return;
        }

        //fade out the current state and record
        if (mCurState != null && mCurState.mState != null)
        {
            // The outgoing state is queued for fade-out before the new state is looked up, so
            // GetState can find it again in the fading list.
            mFadingStates.Add(mCurState);
        }

        //add new state
        mCurState = GetState(stateName);
        if (mCurState == null)
        {
            mCurState = AddState(stateName);
        }
        else
        {
            // A reused state is taken out of fading, only its first match, so it is not faded
            // while it is current.
            for (int i = 0; i < mFadingStates.size; ++i)
            {
                if (mFadingStates[i].mStateName.Equals(stateName))
                {
                    mFadingStates.RemoveAt(i);
                    break;
                }
            }
        }

        mAddingStates.Remove(mCurState);

        if (mCurState != null)
        {
            if (mCurState.mState == null)
            {
                // The Animation indexer gave no clip for this name, so the state stays current but
                // nothing is configured.
                return;
            }

            if (mUserID != 0)
            {
                Character character = CharManager.Instance.getCharacter(mUserID);
                if (character != null)
                {
                    character.endTrail();
                    character.removeCharGlow();
                }
            }

            // Without blend time, older states are cut off at once instead of fading.
            if (magicfile.getNoBlendTime())
            {
                for (int i = 0; i < mFadingStates.size; ++i)
                {
                    mFadingStates[i].mState.weight = 0;
                    mFadingStates[i].mState.enabled = false;
                }
                mFadingStates.Clear();
            }

            float fFadeTime = mCurState.mState.length / 5;

            if (fFadeTime > mEndoffset)
            {
                fFadeTime = mEndoffset;
            }
            
            // Every position the state tracks starts at the transform, and Init runs only after
            // they are set.
            mVecLastPos = mVecCurPos = transform.position;

            mCurState.mVecCurPos = mVecCurPos;
			mCurState.mVecLastPosOnDraw = mVecCurPos;
            mCurState.mVecLastPos = mVecCurPos;
            mCurState.Init();
            mCurState.mAnimationFadeOutTime = fFadeTime;
            
            if (magicfile.getNoFadeOutTime())
            {
                mCurState.mAnimationFadeOutTime = 0;
            }

            mCurState.mSetRotation = magicfile.getCurStateRotation();
            if (mCurState.mSetRotation)
            {
                // Only the yaw is kept, so pitch and roll of the transform do not tilt the
                // animation path.
                Vector3 originRotation = transform.localEulerAngles;
                originRotation.x = 0;
                originRotation.z = 0;
                mCurState.mOriginRotation = Quaternion.Euler(originRotation);

                // Stopping the clip restarts it from zero. The root bone rotation is captured only
                // when the previous clip differs, and fade-out is disabled for rotating states.
                mAnimation.Stop(stateName);
                if (mLastState != null)
                {
                    if (mLastState.mState.name != stateName)
                    {
                        mRotation = mRootBoneTrans.localRotation;
                    }
                }
                mCurState.mAnimationFadeOutTime = 0;
            }

            mCurState.mAnimationFadeInTime = fFadeTime;
            mCurState.mState.weight = 0;
            mCurState.mState.time = 0;
            mCurState.mState.enabled = true;

            mCurState.mOwner = this;
            mCurState.mMagicFile = magicfile;
            mCurState.mKeys = magicfile.getAllKeys();
            mCurState.mMagicPlayMode = MagicPlayMode.PlayMode;

            mCurState.mAnimTime = magicfile.getCurStateLength();

            // The clip length replaces the MagicFile length just assigned, so mAnimTime always
            // equals the clip length.
            mCurState.mAnimTime = mCurState.mState.length;

            mCurState.mWrapMode = magicfile.getCurStateMode();

            // Combined speed example: file factor 1.2 times global factor 1 times fSpeedScale 0.5
            // gives 0.6, applied to both the state and the clip.
            float speed = magicfile.getCurStateSpeedFactor();
            speed *= CGameRoot.Instance.mAnimSpeedFactor;
            speed *= fSpeedScale;
            mCurState.mSpeed = speed;
            mCurState.mState.speed = speed;


            mCurState.mBeginChangeTime = magicfile.GetMagicEventTime(ActionKeyType.MT_BEGINCHANGE);
            mCurState.mEndChangeTime = magicfile.GetMagicEventTime(ActionKeyType.MT_ENDCHANGE);
            // The |= keeps mWithTrans true once set, even when this cast has no change events.
            mCurState.mWithTrans |= (mCurState.mBeginChangeTime > 0 || mCurState.mEndChangeTime > 0);
            if (mCurState.mWithTrans)
            {
                // Without an end event, the transition window runs to the end of the clip.
                mCurState.mEndChangeTime = mCurState.mEndChangeTime > 0 ? mCurState.mEndChangeTime : mCurState.mState.length;

                // If the event API did not place source and target, both default to the current
                // position, giving a transition with no displacement.
                if(!mCurState.mSetSourceTarget)
                {
                    SetSourcePos(stateName, mVecCurPos);
                    SetTargetPos(stateName, mVecCurPos);
                }
            }

            mLastState = mCurState;

            // Priming in this order gives the state its first-frame values before the next Update.
            mCurState.PreUpdate();
            mCurState.PostUpdate();
            mCurState.FadeInCurrentState();
        }
        ProfilerSample.EndSample();
    }

    #region Add

    /// <summary>
    /// Search order is fading, adding, then current; entries with no clip are skipped.
    /// </summary>
    MagicAnimationStateEx GetState(string stateName)
    {
        for (int i = 0; i < mFadingStates.size; ++i)
        {
            if (mFadingStates[i].mState != null && mFadingStates[i].mStateName.Equals(stateName))
            {
                return mFadingStates[i];
            }
        }
        for (int i = 0; i < mAddingStates.size; ++i)
        {
			if (mAddingStates[i].mState != null && mAddingStates[i].mStateName.Equals(stateName))
            {
                return mAddingStates[i];
            }
        }
        if (mCurState != null && mCurState.mState != null && mCurState.mStateName.Equals(stateName))
        {
            return mCurState;
        }
        return null;
    }

    //新的动画名称，进入添加队列
    MagicAnimationStateEx AddState(string stateName)
    {
        // mState may be null when the Animation has no clip of this name, and the state is still
        // queued.
        MagicAnimationStateEx magicState = new MagicAnimationStateEx();
        magicState.mState = mAnimation[stateName];
        mAddingStates.Add(magicState);
        return magicState;
    }

    #endregion

    #region  event CallBack
    public void SetPositionChange(OnPositionChange function)
    {
        mFuncPositionChange = function;
    }
    public void SetRotationChange(OnRotationChange function)
    {
        mFuncRotationChange = function;
    }

    public void SetUserID(ulong userID)
    {
        mUserID = userID;
    }
    #endregion

    /// <summary>
    /// Draws two 100-segment paths over the clip length, e.g. a 2 s clip samples every 0.02 s. The
    /// local path is white; the world path is red inside the change window and green outside it.
    /// </summary>
    void OnDrawGizmos()
    {
		if (mCurState != null && mCurState.mMagicFile != null && mCurState.IsWithTrans())
        {
            int fFrameNum = 100;
            float fFrameTime = mCurState.mAnimTime / fFrameNum;

            Vector3 fromPos = mCurState.GetLocalPosition(0);
            Vector3 toPos = Vector3.zero;

            Gizmos.color = Color.white;
            for (int i = 1; i <= fFrameNum; ++i)
            {
                float fTime = i * fFrameTime;
                toPos = mCurState.GetLocalPosition(fTime);

                Gizmos.DrawLine(fromPos, toPos);
                fromPos = toPos;
            }

			// Resetting the draw origin to the source makes the world path start where
			// SetSourcePos placed it.
			mCurState.mVecLastPosOnDraw = mCurState.mLastSourcePostion;

			fromPos = mCurState.GetWorldPositionOnDraw(0);
            toPos = Vector3.zero;

            for (int i = 1; i <= fFrameNum; ++i)
            {
                float fTime = i * fFrameTime; 
                if (fTime < mCurState.mBeginChangeTime)
                {
                    Gizmos.color = Color.green;
                }
                else if (fTime > mCurState.mEndChangeTime)
                {
                    Gizmos.color = Color.green;
                }
                else
                {
                    Gizmos.color = Color.red;
                }

				toPos = mCurState.GetWorldPositionOnDraw(fTime);
				Gizmos.DrawLine(fromPos, toPos);

                fromPos = toPos;
            }
        }
    }

    /// <summary>
    /// Returns the first Transform with this name in GetComponentsInChildren order, including obj
    /// itself; inactive children are not searched; returns null when none matches.
    /// </summary>
    public static Transform FindNode(GameObject obj, string strNodeName)
    {
        Transform[] trans = obj.transform.GetComponentsInChildren<Transform>();
        foreach (Transform o in trans)
        {
            if (o.name == strNodeName)
            {
                return o;
            }
        }
        return null;
    }

    /// <summary>
    /// Zeroes and disables every tracked state, empties both lists and clears the current state, so
    /// the next Cast starts with nothing fading.
    /// </summary>
    public void Stop()
    {
        for (int i = 0; i < mFadingStates.size; ++i)
        {
            mFadingStates[i].mState.weight = 0;
            mFadingStates[i].mState.enabled = false;
        }
        mFadingStates.Clear();

        for (int i = 0; i < mAddingStates.size; ++i)
        {
            if (mAddingStates[i].mState != null)
            {
                mAddingStates[i].mState.weight = 0;
                mAddingStates[i].mState.enabled = false;
            }
        }
        mAddingStates.Clear();

        if (mCurState != null && mCurState.mState != null)
        {
            mCurState.mState.weight = 0;
            mCurState.mState.enabled = false;
        }

        mCurState = null;

        if (mAnimation != null)
        {
            mAnimation.Stop();
        }
    }

    public float GetCurPlayTime()
    {
        return mCurState == null ? 0 : mCurState.mCurTime;
    }

    public string GetCurPlayName()
    {
        return mCurState == null ? string.Empty : mCurState.GetAnimationName();
    }

    /// <summary>
    /// The time is wrapped into the clip length, e.g. 3.5 s on a 1.5 s clip becomes 0.5. Disabling
    /// the state freezes it, and PauseMode makes LateUpdate skip it.
    /// </summary>
    public void Pause()
    {
        if(mCurState != null)
        {
            mCurState.mMagicPlayMode = MagicPlayMode.PauseMode;
            mCurState.mCurTime = mCurState.mState.time;
            mCurState.mCurTime = mCurState.mCurTime % mCurState.mState.length;
            mCurState.mState.time = mCurState.mCurTime;
            mCurState.mLastTime = mCurState.mCurTime;
            mCurState.mState.enabled = false;
        }
    }

    /// <summary>
    /// Uses the same wrap as Pause and recomputes the world position at that time; the play mode is
    /// left unchanged.
    /// </summary>
    public void SetAnimToTime(float fTime)
    {
        if (mCurState != null)
        {
            mCurState.mCurTime = fTime;
            mCurState.mCurTime = mCurState.mCurTime % mCurState.mState.length;
            mCurState.mState.time = mCurState.mCurTime;
            mCurState.mLastTime = mCurState.mCurTime;
            mCurState.mVecCurPos = mCurState.GetWorldPosition(mCurState.mCurTime);
            mCurState.mState.enabled = true;
        }
    }

    /// <summary>
    /// Clears all fading states. If a current state exists, its clip is swapped for the named one
    /// at full weight from time zero, with no fade.
    /// </summary>
    public void PlayAnimation(string stateName)
    {
        for (int i = 0; i < mFadingStates.size; ++i)
        {
            mFadingStates[i].mState.weight = 0;
            mFadingStates[i].mState.enabled = false;
        }
        mFadingStates.Clear();

        if (mCurState != null)
        {
            mCurState.mState.enabled = false;
            mCurState.mState.weight = 0;
        }

        if (mCurState == null)
        {
            return;
        }

        mCurState.mState = mAnimation[stateName];
        mCurState.mState.weight = 1;
        mCurState.mState.time = 0;
        mCurState.mState.enabled = true;
    }
}
