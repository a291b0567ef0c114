/*
 * Turns a character's yaw toward a target angle, either eased with LerpAngle or, in location mode,
 * written straight to the avatar transform's local angles.
 */
using UnityEngine;

public class MotionRotation : MotionBase
{
    Vector3 m_TargetEuler = Vector3.zero;
    Vector3 m_SeptEuler = Vector3.zero;
    bool m_bForce = false;
    bool m_bLocation = false;

    public MotionRotation(Character character)
        : base(character)
    {
        m_TargetEuler = character.mEulerAngles;
    }

    public Vector3 mTargetEuler
    {
        get
        {
            return m_TargetEuler;
        }
        set
        {
            m_TargetEuler = value;
        }
    }

    public bool m_Force
    {
        get
        {
            return m_bForce;
        }
        set
        {
            m_bForce = value;
            // Unlike in MotionMove, force here is one-shot: it applies the target at once, clears
            // the flag and zeroes the stored x and z angles.
            if (m_bForce)
            {
                m_SeptEuler = mTargetEuler;
                setAvatarEuler(m_SeptEuler);
                m_bForce = false;
                m_SeptEuler.x = m_TargetEuler.x = 0.0f;
                m_SeptEuler.z = m_TargetEuler.z = 0.0f;
            }
        }
    }

    public bool m_Location
    {
        get
        {
            return m_bLocation;
        }
        set
        {
            m_bLocation = value;
        }
    }

    public override void update(float fiexeddeltatime)
    {
        base.update(fiexeddeltatime);

        if (m_Location)
        {
            m_SeptEuler.y = mTargetEuler.y;
            // This path sets the avatar transform directly instead of going through mEulerAngles.
            mCharacter.mAvatarObj.transform.localEulerAngles = m_SeptEuler;
        }
        else
        {
            Vector3 curEuler = mCharacter.mEulerAngles;
            if (Mathf.Abs(curEuler.y - mTargetEuler.y) > 0.5)
            {
                // Each step covers a fraction of the remaining angle, clamped to 1 by LerpAngle.
                // From 0 toward 90 with mRotateSpeed 10 and a 0.02 s step it turns 18 degrees, and
                // it snaps once within 0.5 degrees.
                m_SeptEuler.y = Mathf.LerpAngle(mCharacter.mEulerAngles.y, mTargetEuler.y, mCharacter.mRotateSpeed * fiexeddeltatime);
            }
            else
            {
                m_SeptEuler.y = mTargetEuler.y;
            }

            setAvatarEuler(m_SeptEuler);
        }
    }

    private void setAvatarEuler(Vector3 vecForceEuler)
    {
        mCharacter.mEulerAngles = vecForceEuler;
    }
}
