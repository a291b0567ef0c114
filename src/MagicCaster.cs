/*
 * Drives skill animations on one model through its MagicControlEx and caches the skill files it
 * loads. AddSource must run first. Before it, or after Clear, calls that need the component return
 * early or give Vector3.zero or an empty string. Casting and curve positions pass the file's state
 * name to the component, not the requested name. Clear stops the component, unlinks it, and
 * empties the cache and the finish callback.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Casts a character's skill animations. AddSource puts a MagicControlEx on the model; magic files
/// come from MagicFileSys and are found by their file name or by the state they play.
/// </summary>
public class MagicCaster
{
    public delegate void AnimationFinish();

    private MagicControlEx mControl;
    private AnimationFinish mAnimFinish;
    /// <summary>
    /// Keyed by the requested name and, when that key is free, by the state name, so one MagicFile
    /// can sit under two keys; failed loads are not stored, so they are retried on each lookup.
    /// </summary>
    private Dictionary<string, MagicFile> mMagicFiles = new Dictionary<string, MagicFile>();

    public void AddSource(GameObject source)
    {
        // Reuses a component already on the object; source must not be null.
        mControl = source.GetComponent<MagicControlEx>();
        if (mControl == null)
        {
            mControl = source.AddComponent<MagicControlEx>();
        }
        // Back-link from the component to this caster; Clear sets it to null.
        mControl.mCaster = this;
    }

    public MagicFile GetMagicFile(string magicName)
    {
        // Null or empty names return null without loading.
        if (string.IsNullOrEmpty(magicName))
        {
            return null;
        }
        MagicFile magicFile;
        // On a miss, TryGetValue leaves magicFile null, which gives the ref call a defined
        // starting value.
        if (mMagicFiles.TryGetValue(magicName, out magicFile))
        {
            return magicFile;
        }
        MagicFileSys.Instance.LoadMagic(magicName, ref magicFile);
        if (magicFile != null)
        {
            mMagicFiles[magicName] = magicFile;
            // Example: a file loaded as "skill_a" with stateName "Run" is also cached under "Run";
            // an existing "Run" entry is kept.
            if (!string.IsNullOrEmpty(magicFile.getCurStateName()) && !mMagicFiles.ContainsKey(magicFile.getCurStateName()))
            {
                mMagicFiles[magicFile.getCurStateName()] = magicFile;
            }
        }
        return magicFile;
    }

    public void CastMagic(string magicName, float fSpeedScale, bool forceCast)
    {
        MagicFile magicFile = GetMagicFile(magicName);
        if (magicFile == null || mControl == null)
        {
            return;
        }
        mControl.Cast(magicFile.getCurStateName(), fSpeedScale, forceCast);
    }

    public void OnAnimFinished()
    {
        if (mAnimFinish != null)
        {
            mAnimFinish();
        }
    }

    public void SetAnimFinished(AnimationFinish animFinish)
    {
        // Replaces any earlier callback; null turns it off.
        mAnimFinish = animFinish;
    }

    public void SetUserID(ulong userID)
    {
        // Ignored before AddSource or after Clear.
        if (mControl != null)
        {
            mControl.SetUserID(userID);
        }
    }

    public void SetPositionChange(OnPositionChange function)
    {
        if (mControl != null)
        {
            mControl.SetPositionChange(function);
        }
    }

    public void SetRotationChange(OnRotationChange function)
    {
        if (mControl != null)
        {
            mControl.SetRotationChange(function);
        }
    }

    public void SetCurveStartPos(string magicName, Vector3 position)
    {
        MagicFile magicFile = GetMagicFile(magicName);
        if (magicFile != null && mControl != null)
        {
            mControl.SetSourcePos(magicFile.getCurStateName(), position);
        }
    }

    public void SetCurveEndPos(string magicName, Vector3 position)
    {
        MagicFile magicFile = GetMagicFile(magicName);
        if (magicFile != null && mControl != null)
        {
            mControl.SetTargetPos(magicFile.getCurStateName(), position);
        }
    }

    public Vector3 GetLastTargetPos(string magicName)
    {
        // Without a component this is Vector3.zero; otherwise the looked-up file, possibly null,
        // is passed on.
        return mControl == null ? Vector3.zero : mControl.GetLastTargetPos(GetMagicFile(magicName));
    }

    public float GetMagicEventTime(string magicName, ActionKeyType eventType)
    {
        MagicFile magicFile = GetMagicFile(magicName);
        // A missing file gives 0, as does a file without the event.
        return magicFile == null ? 0.0f : magicFile.GetMagicEventTime(eventType);
    }

    /// <summary>
    /// The ball's offset from the character at the event; zero without the event.
    /// </summary>
    public Vector3 GetMaigcEventBallPos(string magicName, ActionKeyType eventType)
    {
        MagicFile magicFile = GetMagicFile(magicName);
        ActionKey key = magicFile == null ? null : magicFile.GetMagicEventKey(eventType);
        return key == null ? Vector3.zero : key.positiion;
    }

    public Vector3 getEventSkeletonNodePosition(string magicName, ActionKeyType keyType)
    {
        // Returns the event key's stored position, the same as GetMaigcEventBallPos.
        return GetMaigcEventBallPos(magicName, keyType);
    }

    public string GetCurPlayName()
    {
        return mControl == null ? string.Empty : mControl.GetCurPlayName();
    }

    public void Clear()
    {
        if (mControl != null)
        {
            mControl.Stop();
            mControl.mCaster = null;
            mControl = null;
        }
        // Later lookups then load files again through MagicFileSys.
        mMagicFiles.Clear();
        mAnimFinish = null;
    }
}
