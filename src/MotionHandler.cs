/*
 * Owns a move part and a rotation part for one character and steps them each tick in the order
 * init added them, movement before rotation. Callers only set targets and force flags through
 * moveTo and rotationTo; the parts do the stepping. init must run before any setter, since the
 * parts are created there.
 */
using UnityEngine;
using System.Collections.Generic;

public class MotionHandler
{
    List<MotionBase> mMotionList = new List<MotionBase>();
    MotionMove mMotionMove;
    MotionRotation mMotionRotation;

    public MotionHandler()
    { 
    }

    public void init(Character character)
    {
        // Clearing first means a second init replaces both parts instead of adding more.
        mMotionList.Clear();
        mMotionMove = new MotionMove(character);
        mMotionList.Add(mMotionMove);

        mMotionRotation = new MotionRotation(character);
        mMotionList.Add(mMotionRotation);
    }

    public void moveToGround()
    {
        mMotionMove.mTargetPos = new Vector3(mMotionMove.mTargetPos.x, 0, mMotionMove.mTargetPos.z);
    }
    
    public void moveTo(Vector3 tgtPos, bool bForce = false)
    {
        moveTo(tgtPos.x, tgtPos.y, tgtPos.z,bForce);
    }

    public void moveTo(int x, int y, int z)
    {
        // The integer overloads take hundredths: moveTo(150, 0, -250) targets (1.5, 0, -2.5), and
        // rotationTo(9000) gives 90 degrees.
        moveTo((float)x / 100, (float)y / 100, (float)z / 100);
    }

    public void moveTo(float x, float y, float z,bool bForce = false)
    {
        mMotionMove.mTargetPos = new Vector3(x, y, z);
        // Setting m_Force to true makes MotionMove jump to the target at once.
        mMotionMove.m_Force = bForce;
    }

    public void rotationTo(int y)
    {
        rotationTo((float)y / 100);
    }

    public void rotationTo(float y, bool bForce = false)
    {
        mMotionRotation.mTargetEuler = new Vector3(0, y, 0);
        mMotionRotation.m_Force = bForce;
        // These setters switch location mode off, so the rotation is eased; rotationLocationTo
        // switches it on and leaves m_Force as it was.
        mMotionRotation.m_Location = false;
    }

    public void rotationTo(Vector3 vecDegree, bool bForce = false)
    {
        mMotionRotation.mTargetEuler = vecDegree;
        mMotionRotation.m_Force = bForce;
        mMotionRotation.m_Location = false;
    }

    /// <summary>
    /// 带朝向设置旋转
    /// </summary>
    public void rotationLocationTo(float y)
    {
        mMotionRotation.mTargetEuler = new Vector3(0, y, 0);
        mMotionRotation.m_Location = true;
    }

    public Vector3 targetPos
    {
        get
        {
            if (mMotionMove != null)
            {
                return mMotionMove.mTargetPos;
            }
            return Vector3.zero;
        }
    }

    public float targetEulerY
    {
        get
        {
            if (mMotionRotation != null)
            {
                return mMotionRotation.mTargetEuler.y;
            }
            return 0;
        }
    }

    public void update(float fiexeddeltatime)
    {
        for (int loop = 0; loop < mMotionList.Count; loop++)
        {
            mMotionList[loop].update(fiexeddeltatime);
        }
    }

    public void dispose()
    {
        for (int loop = 0; loop < mMotionList.Count; loop++)
        {
            mMotionList[loop].dispose();
        }
    }
}
