/*
 * Turns touches on the joystick named by the constant below into game events and direction flags.
 * Subscriptions to EasyJoystick's static events are added in OnEnable and removed in both
 * OnDisable and OnDestroy. Each move sends the joystick centre and, when the axis has changed, its
 * angle through CEventMgr. It then sets the four arrow flags from that angle. Release clears the
 * flags, sends a zero centre, and resends an angle worked out from the last axis seen.
 */
using UnityEngine;

public class JoystickEvent : MonoBehaviour
{
    #region Members...
    /// <summary>
    /// Each handler ignores events whose joystickName differs from this string, so other joysticks
    /// in the scene do not affect this component.
    /// </summary>
    const string strMoveTurnJoyStick = "Move_Turn_Joystick";

    public bool mDownArrow;
    public bool mUpArrow;
    public bool mLeftArrow;
    public bool mRightArrow;
    public float mAngle;

    /// <summary>
    /// The axis from the previous move, used to skip repeat angle events and to rebuild the final
    /// angle on release.
    /// </summary>
    public Vector2 mLast = Vector2.zero;
    #endregion
    void OnEnable()
    {
        //Register the different movment, joystickname accordingly
        EasyJoystick.On_JoystickMove += On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
        EasyJoystick.On_JoystickTouchStart += On_JoystickTouchStart;
    }

    void OnDisable()
    {
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
        EasyJoystick.On_JoystickTouchStart -= On_JoystickTouchStart;
    }

    /// <summary>
    /// deconstruct callback
    /// </summary>
    void OnDestroy()
    {
        // Removing a handler that is no longer attached has no effect on a C# event, so repeating
        // the removal after OnDisable does nothing harmful.
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
        EasyJoystick.On_JoystickTouchStart -= On_JoystickTouchStart;
    }

    /// <summary>
    /// 手指触碰
    /// </summary>
    /// <param name="move"></param>
    void On_JoystickTouchStart(MovingJoystick move)
    {
        if (move.joystickName.Equals(strMoveTurnJoyStick))
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)enGameEventID.JS_Center, move.joystickCenter, false));
        }
    }

    void On_JoystickMoveEnd(MovingJoystick move)
    {
        if (move.joystickName.Equals(strMoveTurnJoyStick))
        {
            mDownArrow = false;
            mUpArrow = false;
            mLeftArrow = false;
            mRightArrow = false;
            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)enGameEventID.JS_Center, Vector2.zero, false));
            // Atan2(x, y) measures clockwise from the +y axis, for example (1,0) gives 90 and
            // (0,-1) gives 180.
            float angle = Mathf.Atan2(mLast.x, mLast.y) * Mathf.Rad2Deg;
            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)enGameEventID.JS_Angle, angle, false));
        }
    }

    /// <summary>
    /// Implement your own movement here
    /// The move object is the MovingJoystick firing this event.
    /// </summary>
    /// <param name="move"></param>
    void On_JoystickMove(MovingJoystick move)
    {
        if (move.joystickName.Equals(strMoveTurnJoyStick))
        {
            CEventMgr.Instance.TriggerEvent(new CGameEvent((int)enGameEventID.JS_Center, move.joystickCenter, true));

            float angle = move.Axis2Angle(true);
            // Boxed Vector2 comparison, so the angle event fires only when the axis differs from
            // the previous move.
            if (!object.Equals(move.joystickAxis, mLast))
            {
                CEventMgr.Instance.TriggerEvent(new CGameEvent((int)enGameEventID.JS_Angle, angle, true));
            }
            mLast = move.joystickAxis;
            mDownArrow = false;
            mUpArrow = false;
            mLeftArrow = false;
            mRightArrow = false;
            // Eight 45-degree sectors centred on multiples of 45, for example -90 sets only left
            // and 30 sets up and right.
            if (angle < -112.5f && angle > -157.5f)           // 下左
            {
                mLeftArrow = true;
                mDownArrow = true;
            }
            else if (angle < -67.5f && angle > -112.5f)     // 左
            {
                mLeftArrow = true;
            }
            else if (angle < -22.5f && angle > -67.5f)      // 左上
            {
                mLeftArrow = true;
                mUpArrow = true;
            }
            else if (angle > -22.5f && angle < 22.5f)       // 上
            {
                mUpArrow = true;
            }
            else if (angle > 22.5f && angle < 67.5f)       // 上右
            {
                mRightArrow = true;
                mUpArrow = true;
            }
            else if (angle > 67.5f && angle < 112.5f)       // 右
            {
                mRightArrow = true;
            }
            else if (angle > 112.5f && angle < 157.5f)      // 右下
            {
                mDownArrow = true;
                mRightArrow = true;
            }
            else if (angle > 157.5f || angle < -157.5f)     // 下
            {
                mDownArrow = true;
            }
            // Stored on every move, even when no angle event was sent.
            mAngle = angle;
        }
    }
}
