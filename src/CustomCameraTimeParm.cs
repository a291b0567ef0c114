/*
 * A serializable holder for a single float, customAddtionTime, with no logic of its own.
 */
using System;

[Serializable]
public class CustomCameraTimeParm
{
    public float customAddtionTime;
}
