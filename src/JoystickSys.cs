using UnityEngine;

/// <summary>
/// The direction hints of the guide's joystick; the others are the direction KeyCodeTypes.
/// </summary>
public enum JoysticDir
{
    None = 0,
}

/// <summary>
/// Turns the move joystick (JoystickEvent's JS_Angle) into InputSys' direction keys: the angle
/// picks one of the eight, a new one releases the old key, and the end of the move releases it.
/// While a drill is in place of the player the joystick is not read.
/// </summary>
public class JoystickSys : CGameSystem
{
    private GameObject mJoystick;
    private int mCurDir;

    public override SEventData[] GetEventMap()
    {
        return new SEventData[]
        {
            new SEventData((int)enGameEventID.JS_Angle, evtJoystickAngle),
        };
    }

    public bool evtJoystickAngle(IEvent evt)
    {
        InputSys input = InputSys.Instance;
        if (!IsEntered || input == null || input.CurAI != null)
            return false;
        int dir = (bool)evt.GetParam2() ? InputSys.GetDirKeyByDegree((float)evt.GetParam1()) : 0;
        if (dir == mCurDir && (dir == 0 || input.GetKeyState(dir)))
            return false;
        if (mCurDir != 0)
            input.PostKeyUp(mCurDir);
        if (dir != 0)
            input.PostKeyDown(dir);
        mCurDir = dir;
        return false;
    }

    public void SetJoyVisible(bool bShow)
    {
        if (mJoystick == null)
        {
            UnityEngine.Object[] found = UnityEngine.Object.FindObjectsOfType(typeof(JoystickEvent));
            if (found.Length > 0)
                mJoystick = ((JoystickEvent)found[0]).gameObject;
        }
        if (mJoystick != null)
            mJoystick.SetActive(bShow);
    }
}
