using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Serialized arc around center in the XZ plane, from startAngle to endAngle in degrees.
/// </summary>
[Serializable, XmlRoot("CirclePath")]
public class CirclePath : BasePath
{
    public Vector3 center;
    public float radius = 1.0f;
    public float startAngle;
    public float endAngle;
    public float fieldOfView = 60.0f;
}
