/*
 * Simulates a basketball flying and bouncing on its own, with its position and velocity held in
 * m_vecPos and m_vecSpeed. Reset reparents the ball, sets its spin axis from the direction to the
 * basket and clears the bounce count. A caller then steps updateFreeState with a fixed time step,
 * which moves the ball along a parabola, bounces it off the floor and off the court's XZ limits
 * through SetXZRebound, and raises a touch-ground event and callback for each strong bounce.
 * GetLoseBallPos applies the same bounce rules to copies of the state to predict where the ball
 * will be after a given time.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Receives the running count of strong floor bounces since the last Reset.
/// </summary>
public delegate void OnTouchGround(int index);

public class BasketBallControl : MonoBehaviour
{
    /// <summary>
    /// Vertical speed changes and floor-contact times use this value, while the position step on
    /// each update uses mAcceleration.
    /// </summary>
    public float mGravitation = -9.8f;    //重力

    public Vector3 mAcceleration = new Vector3(0.0f, -9.8f, 0.0f);//加速度
    public float mRotateSpeed = 2.0f;//旋转角度
    public Vector3 mRotateAxis = new Vector3(0.0f, 0.0f, 0.0f);//旋转轴
    public Vector3 mAdd = new Vector3(0.0f, 0.0f, 0.0f);//小球速度加成
    /// <summary>
    /// Current spin angle in degrees, starting at 50 and growing without limit in updateNormal.
    /// </summary>
    private float mRoatateAxisTime = 50;
    /// <summary>
    /// Height of the ball's centre when it rests on the floor; every floor test compares y against
    /// it.
    /// </summary>
    public float mBallRadius = 0.15f;

    /// <summary>
    /// Called with the new bounce count on each bounce that leaves faster than 1 unit per second;
    /// may stay null.
    /// </summary>
    public OnTouchGround mFuncTouchGround = null;
    public Vector3 m_vecSpeed = Vector3.zero; //当前速度
    public Vector3 m_vecPos = Vector3.zero; //当前位置

    private float mLoseBallElapseTime = 0.0f;
    private int mTouchGroundIndex = 0;
    private float mTimeDrawDelta = 0.0f;

    public float LoseBallElapseTime
    {
        get { return mLoseBallElapseTime; }
        set { mLoseBallElapseTime = value; }
    }

    public int touchGroundIndex
    {
        get { return mTouchGroundIndex; }
        set { mTouchGroundIndex = value; }
    }

    /// <summary>
    /// Ball positions sampled during flight, at most one per 0.01 s of stepped time.
    /// </summary>
    private List<Vector3> mDrawList = new List<Vector3>();

    public void Reset()
    {
        // Changing the parent can move the ball, so its world position is saved and put back.
        Vector3 tempPos = transform.position;
        transform.parent = CGameRoot.Instance.transform;
        transform.position = tempPos;

        Vector3 vecV = Basketery.Instance.GetPosition() - transform.position;//目的位置
        vecV.Normalize();

        // The cross product with up gives a horizontal axis at right angles to the aim, so the
        // ball spins about that axis.
        mRotateAxis = Vector3.Cross(vecV, Vector3.up);

        Vector3 vecF = vecV.normalized;
        // When the aim's x part exceeds 0.3 in size, ten times it is added to mAdd.z; for example
        // x = 0.6 adds 6. mAdd is added to rather than replaced, so repeated Reset calls build it
        // up.
        if (Mathf.Abs(vecF.x) > 0.3f)  //这样处理是为了让投篮的时候，射篮的弧线唯美一点
        {
            mAdd.z += (vecV.normalized.x * 10);
        }

        Vector3 vecX = vecV.normalized;
        if (Mathf.Abs(vecX.z) > 0.3f)  //这样处理是为了让投篮的时候，射篮的弧线唯美一点
        {
            mAdd.x -= (vecV.normalized.z * 10);
        }
        mTouchGroundIndex = 0;
    }

    public void updateNormal(float fixeddeltatime = 0.0f)
    {
        // Advances 300 degrees per second of frame time; the passed time step is not read.
        mRoatateAxisTime += Time.deltaTime * 300;

        Quaternion curR = Quaternion.AngleAxis(mRoatateAxisTime, mRotateAxis);
        transform.localRotation = curR;	
    }

    public void updateFreeState(float fixeddeltatime = 0.0f)
    {
        // Resting is tested exactly: the stop branch below sets y to mBallRadius and speed to zero
        // together, so afterwards this holds and the ball just stays put.
        if (m_vecPos.y == mBallRadius && m_vecSpeed == Vector3.zero)
        {
            gameObject.transform.position = m_vecPos;
            return;
        }	
        mLoseBallElapseTime += fixeddeltatime;

        Vector3 vecPos = m_vecPos;
        // Full-step parabola for x, y and z; whether it went below the floor is checked next.
        m_vecPos = 0.5f * mAcceleration * fixeddeltatime * fixeddeltatime + m_vecSpeed * fixeddeltatime + m_vecPos;

        if (m_vecPos.y > mBallRadius)
        {
            gameObject.transform.position = m_vecPos;			
            m_vecSpeed.y = fixeddeltatime * mGravitation + m_vecSpeed.y;		

            mTimeDrawDelta += fixeddeltatime;            
            if(mTimeDrawDelta > 0.01f)
            {
                mDrawList.Add(m_vecPos);
                mTimeDrawDelta = 0;
            }
		}
        else
        {
            // Positive root for the fall from the previous height vecPos.y down to mBallRadius,
            // i.e. how far into this step the ball touched the floor; a negative value under the
            // root gives NaN.
            float fTime = m_vecSpeed.y / -mGravitation + Mathf.Sqrt(m_vecSpeed.y * m_vecSpeed.y / (mGravitation * mGravitation) + 2.0f * (mBallRadius - vecPos.y) / mGravitation);
            // No real contact time: the ball is put on the floor with its speed unchanged.
            if (float.IsNaN(fTime))
            {
                m_vecPos.y = mBallRadius;
                gameObject.transform.position = m_vecPos;
                return;
            }

            float time = fixeddeltatime - fTime; //触地的时候剩余的下落时间
            // Speed at contact is reversed and scaled by 0.64, then gravity acts for the time
            // left; for example hitting at -5 leaves 3.2 upward before that.
            m_vecSpeed.y = (-0.64f) * (m_vecSpeed.y + fTime * mGravitation) + time * mGravitation; // 落地反弹的速度
			// Height reached after bouncing for the rest of the step, measured up from the resting
			// height.
			m_vecPos.y = mBallRadius + (float)(0.5 * mGravitation * time * time + m_vecSpeed.y * time); // 落地反弹的高度

            SetXZRebound(ref m_vecPos, ref m_vecSpeed);
            // Only bounces above 1 unit per second count as touches; under 0.02 the ball is
            // stopped, and between the two it keeps bouncing with no event.
            if (Mathf.Abs(m_vecSpeed.y) > 1.0f)
            {
                CEventMgr.Instance.TriggerEvent(new CGameEvent(GameEventID.BasketBallTouchGround));
                mTouchGroundIndex++;
                if (mFuncTouchGround != null)
                {
                    mFuncTouchGround(mTouchGroundIndex);
                }                
            }
            else if (Mathf.Abs(m_vecSpeed.y) < 0.02f)
            {
                m_vecPos.y = mBallRadius;
                m_vecSpeed = Vector3.zero;
            }
			gameObject.transform.position = m_vecPos;
        }
        // Spin continues only while the ball still moves vertically.
        if (Mathf.Abs(m_vecSpeed.y) > 0.01f)
        {
            updateNormal();
        }
    }
    /// <summary>
    /// 根据抛出时间获取落点
    /// </summary>
    public bool GetLoseBallPos(float ElapseTime, ref Vector3 refballPos)
    {
        // Works on copies of the current position and speed, so the ball itself is not moved.
        // Returns false when the first floor contact time cannot be found; otherwise gives the
        // position after ElapseTime, or the last floor contact once ten bounces are used up or the
        // ball has come to rest.
        int TestCount = 0;
        Vector3 stackPos = m_vecPos;
        Vector3 stackSpeed = m_vecSpeed;
        float fTime = stackSpeed.y / -mGravitation + Mathf.Sqrt(stackSpeed.y * stackSpeed.y / (mGravitation * mGravitation) + 2.0f * (mBallRadius - stackPos.y) / mGravitation);
        bool isReturn = true;
        while (true)
        {
            if (float.IsNaN(fTime) || fTime < 0)
            {
                isReturn = false;
                break;
            }

            if (TestCount >= 10 || (stackPos.y <= mBallRadius && Mathf.Abs(stackSpeed.y) < 0.01f))
            {
                isReturn = true;
                break;
            }

            // The remaining time ends inside this arc, so the position is taken straight off the
            // parabola.
            if (ElapseTime <= fTime)
            {
                stackPos = 0.5f * mAcceleration * ElapseTime * ElapseTime + stackSpeed * ElapseTime + stackPos;
                stackSpeed.y = stackSpeed.y + mAcceleration.y * ElapseTime;
                SetXZRebound(ref stackPos, ref stackSpeed);
                isReturn = true;
                break;
            }
            else
            {
                //剩余时间
                ElapseTime -= fTime;
                // Jump to the floor contact, keeping the x and z travel made during the arc.
                stackPos.y = mBallRadius;
                stackPos.x = stackSpeed.x * fTime + stackPos.x;
                stackPos.z = stackSpeed.z * fTime + stackPos.z;
                SetXZRebound(ref stackPos, ref stackSpeed);
                // Each bounce keeps 0.64 of the contact speed, always pointing upward.
                stackSpeed.y = 0.64f * Mathf.Abs(stackSpeed.y + mGravitation * fTime);
                // A full up-and-down arc lasts 2v/g; for example v = 3.2 gives about 0.65 s.
                fTime = (2.0f * Mathf.Abs(stackSpeed.y) / -mGravitation);
                TestCount++;
            }
        }
        refballPos = stackPos;
        return isReturn;
    }

    /// <summary>
    /// 触墙反弹
    /// </summary>
    public void SetXZRebound(ref Vector3 curPos, ref Vector3 curVec)
    {
        // Keeps the ball inside x 0..16 and z 0.2..12: a crossing coordinate becomes 0 - x, 80 -
        // x, 1 - z or 60 - z and is divided by 4, and that speed part is divided by 5 but keeps
        // its sign. For example x = -0.8 becomes 0.2, x = 16.4 becomes 63.6 / 4 = 15.9, and z =
        // 0.1 becomes 0.225.
        if (curPos.x < 0)
        {
            curPos.x = 0 - curPos.x;
            curPos.x /= 4;

            curVec.x = curVec.x / 5;
        }
        else if (curPos.x > 16)
        {
            curPos.x = 80 - curPos.x;
            curPos.x /= 4;
            curVec.x = curVec.x / 5;
        }

        if (curPos.z < 0.2f)
        {
            curPos.z = 1.0f - curPos.z;
            curPos.z /= 4;

            curVec.z = curVec.z / 5;
        }
        else if (curPos.z > 12)
        {
            curPos.z = 60 - curPos.z;
            curPos.z /= 4;
            curVec.z = curVec.z / 5;
        }
    }
    public void OnDrawGizmos()
    {
    }
}
