/*
 * Holds one skill animation as fields that XmlSerializer fills, with getters that hand them to
 * callers. The curve getters build a new AnimationCurve from the stored keyframe arrays on every
 * call. The event lookups search keys for the first entry of a given type.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The data of one skill animation (Magic/&lt;name&gt;): the animation state it plays and how, the root
/// motion curves with their local start and end, the rotation curves, and the event keys.
/// </summary>
[Serializable, XmlRoot("MagicFile")]
public class MagicFile
{
    /// <summary>
    /// Fields with initialisers keep those values when the XML leaves them out: empty names, a
    /// speed factor of 1 and WrapMode.Once.
    /// </summary>
    public string fileName = string.Empty;
    public string stateName = string.Empty;
    public float length;
    public float speedFactor = 1.0f;
    public WrapMode wrapMode = WrapMode.Once;
    public bool rotation;
    public bool noBlendTime;
    public bool noFadeOutTime;
    public bool useEndOffset;
    public Vector3 endOffset;
    public Vector3 localStartPos;
    public Vector3 localEndPos;

    /// <summary>
    /// The arrays start empty, not null, so the curves and Array.Find have an array to work on when
    /// the XML has no such element.
    /// </summary>
    public Keyframe[] curveX = new Keyframe[0];
    public Keyframe[] curveY = new Keyframe[0];
    public Keyframe[] curveZ = new Keyframe[0];
    public Keyframe[] rotationX = new Keyframe[0];
    public Keyframe[] rotationY = new Keyframe[0];
    public Keyframe[] rotationZ = new Keyframe[0];
    public Keyframe[] rotationW = new Keyframe[0];

    /// <summary>
    /// Keys are written as a Keys element holding one Key element per entry.
    /// </summary>
    [XmlArray("Keys"), XmlArrayItem("Key")]
    public ActionKey[] keys = new ActionKey[0];

    public string getCurStateName()
    {
        return stateName;
    }

    public float getCurStateLength()
    {
        return length;
    }

    public float getCurStateSpeedFactor()
    {
        return speedFactor;
    }

    public WrapMode getCurStateMode()
    {
        return wrapMode;
    }

    public bool getCurStateRotation()
    {
        return rotation;
    }

    public bool getNoBlendTime()
    {
        return noBlendTime;
    }

    public bool getNoFadeOutTime()
    {
        return noFadeOutTime;
    }

    public bool getUseEndOffset()
    {
        return useEndOffset;
    }

    public Vector3 getEndOffset()
    {
        return endOffset;
    }

    public Vector3 getLocalStartPos()
    {
        return localStartPos;
    }

    public Vector3 getLocalEndPos()
    {
        return localEndPos;
    }

    public AnimationCurve getAnimCurveX()
    {
        // Each call builds a new AnimationCurve, so callers never share one curve object.
        return new AnimationCurve(curveX);
    }

    public AnimationCurve getAnimCurveY()
    {
        return new AnimationCurve(curveY);
    }

    public AnimationCurve getAnimCurveZ()
    {
        return new AnimationCurve(curveZ);
    }

    public AnimationCurve getAnimRotationX()
    {
        return new AnimationCurve(rotationX);
    }

    public AnimationCurve getAnimRotationY()
    {
        return new AnimationCurve(rotationY);
    }

    public AnimationCurve getAnimRotationZ()
    {
        return new AnimationCurve(rotationZ);
    }

    public AnimationCurve getAnimRotationW()
    {
        return new AnimationCurve(rotationW);
    }

    public ActionKey[] getAllKeys()
    {
        // Returns the stored array itself, not a copy.
        return keys;
    }

    /// <summary>
    /// The first key of the type, or null.
    /// </summary>
    public ActionKey GetMagicEventKey(ActionKeyType eventType)
    {
        // Keys are checked in array order; with two keys of one type, the earlier index wins.
        return Array.Find(keys, k => k.actionType == eventType);
    }

    /// <summary>
    /// The time of the first key of the type; 0 when there is none.
    /// </summary>
    public float GetMagicEventTime(ActionKeyType eventType)
    {
        ActionKey key = GetMagicEventKey(eventType);
        // A key at time 0 and a missing key both give 0, so the result cannot tell them apart.
        return key == null ? 0.0f : key.time;
    }
}
