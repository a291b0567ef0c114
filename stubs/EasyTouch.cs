// Stand-in for EasyTouch and its EasyJoystick: the touch and joystick events the game subscribes to, with the
// gesture and joystick data they carry. No touch screen stands behind them, so nothing raises them by itself;
// they are delegate fields, so that a host can raise them.
using System;
using UnityEngine;

public class Gesture
{
    public GameObject pickObject;
}

public class MovingJoystick
{
    public string joystickName;
    public Vector2 joystickAxis;
    public Vector2 joystickCenter;

    /// <summary>The axis' angle from +y towards +x: (0,1) gives 0, (1,0) gives 90, in degrees or radians.</summary>
    public float Axis2Angle(bool inDegree)
    {
        float angle = Mathf.Atan2(joystickAxis.x, joystickAxis.y);
        return inDegree ? angle * Mathf.Rad2Deg : angle;
    }
}

public static class EasyTouch
{
    public static Action<Gesture> On_TouchStart;
    public static Action<Gesture> On_TouchDown;
    public static Action<Gesture> On_TouchUp;
}

public static class EasyJoystick
{
    public static Action<MovingJoystick> On_JoystickMove;
    public static Action<MovingJoystick> On_JoystickMoveEnd;
    public static Action<MovingJoystick> On_JoystickTouchStart;
}
