/*
 * Serializable straight-segment path data: a moveToPath flag and an XML PathPoints array, each
 * point holding a pose, segment and stop times, field of view, start speed and acceleration.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

[Serializable, XmlRoot("LinePath")]
public class LinePath : BasePath
{
    [XmlElement("moveToPath")]
    public bool moveToPath;

    [XmlArray("PathPoints")]
    public PathPoint[] pathPoint;

    [XmlTypeAttribute(TypeName = "PathPoint")]
    public class PathPoint
    {
        public Vector3 position;
        public Quaternion rotation;

        public float time = 1.0f;
        public float stopTime = 0.0f;
        public float fieldOfView = 60.0f;

        public float startSpeed = 0.0f;
        public float acceleration = 0.0f;
    }
}
