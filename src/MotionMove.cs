/*
 * Moves a character's transform position toward a target by at most mSpeed times the step length
 * per update. It snaps to the target when within 0.05 or when force is on, and it does not go
 * below y = 0 while stepping.
 */
using UnityEngine;

public class MotionMove : MotionBase
{
    Vector3 m_TargetPos = Vector3.zero;
    Vector3 m_SeptPos = Vector3.zero;
    bool m_bForce = false;

    public MotionMove(Character character)
        : base(character)
    {
        // Starting at the current position means the first update does not move the character.
        m_TargetPos = character.mVecPos;
    }

    public Vector3 mTargetPos
    {
        get
        {
            return m_TargetPos;
        }
        set
        {
            m_TargetPos = value;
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
            // Setting true snaps at once, and the flag stays set, so later updates also snap until
            // it is set back to false.
            if (m_bForce)
            {
                setAvatarPos(mTargetPos);
            }
        }
    }

    public override void update(float fixeddeltatime)
    {
        base.update(fixeddeltatime);

        if (m_Force)
        {
            m_SeptPos = mTargetPos;
        }
        else
        {
            if (Vector3.Distance(mCharacter.mTransformPos, mTargetPos) > 0.05f)
            {
                if (Vector3.Distance(mCharacter.mTransformPos, mTargetPos) > 0.05f)
                {
                    // For example, mSpeed 4 with a 0.02 s step moves at most 0.08 units.
                    m_SeptPos = Vector3.MoveTowards(mCharacter.mTransformPos, mTargetPos, mCharacter.mSpeed * fixeddeltatime);
                }
                else
                {
                    m_SeptPos = mTargetPos;
                }

                if (m_SeptPos.y < 0)
                {
                    m_SeptPos.y = 0;
                }
            }
            else
            {
                m_SeptPos = mTargetPos;
            }
        }

        setAvatarPos(m_SeptPos);
    }

    private void setAvatarPos(Vector3 vecForcePos)
    {
        mCharacter.mTransformPos = vecForcePos;
    }
}
