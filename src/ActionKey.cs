using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// An event of a magic file at time seconds into its animation. Effect keys play fileName at
/// positiion (offset from the owner) with rotation (Euler degrees) and scale; ball events keep the
/// ball's offset from the character in positiion.
/// </summary>
[Serializable]
public class ActionKey
{
    [XmlAttribute] public float time;
    [XmlAttribute] public ActionKeyType actionType = ActionKeyType.MT_NONE;
    [XmlAttribute] public string fileName = string.Empty;
    public Vector3 positiion;
    public Vector3 rotation;
    public Vector3 scale = Vector3.one;
}
