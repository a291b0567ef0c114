/*
 * Singleton that holds the basket's fixed position and facing, the target points for shots, dunks
 * and lay-ups, and the frame and net animations. Init must run first: it finds the "Frame" and
 * "frame_0001_b" objects, fixes the frame at (8, 3.1, 10.5) facing +z, and builds the point tables
 * that GetDunkPoint and GetLayUpPoint search. UnLoad drops the tables and the singleton instance.
 * The remaining methods measure distance, yaw and angle between a position and the basket, play
 * animations and show or hide the frame.
 */
using UnityEngine;
public class Basketery : SingletonO<Basketery>
{
    private GameObject mBasketryFrame;
    private Animation mAnimationFrame;
    /// <summary>
    /// Set to (0, 0, 1) in Init, whatever way the frame object faces.
    /// </summary>
    private Vector3 mFrameForward = Vector3.zero;
    private Vector3 mFramePosition = Vector3.zero;
    /// <summary>
    /// The point on the floor under the rim centre.
    /// </summary>
    private Vector3 mRimPosition = Vector3.zero;

    private GameObject mBasketryEffect;
    private Animation mAnimationEffect;

	///八边形架和篮圈双重半径
	private float InnerRadius = 0.2f;
	private float OuterRadius = 0.5f;

    //篮筐上点的列表，最后四个点是篮板框
    private Vector3[] mPoints;
    //扣篮的落点
    private Vector3[] mPointsDunk;
    //上篮的落点
    private Vector3[] mPointsLayUp;
    public Vector3 GetDunkPoint(GameObject other)
    {
        // Linear nearest-point search; on equal distances the earlier point wins, and if none is
        // closer than 1000000 the first is returned.
        float min = 1000000;
        int index = 0;
        for (int i = 0; i < mPointsDunk.Length; i++)
        {
            float distance = Vector3.Distance(other.transform.position, mPointsDunk[i]);
            if (distance < min)
            {
                min = distance;
                index = i;
            }
        }
        return mPointsDunk[index];
    }
    public Vector3 GetLayUpPoint(GameObject other)
    {
        // Same nearest-point search as GetDunkPoint, over the lay-up table.
        float min = 1000000;
        int index = 0;
        for (int i = 0; i < mPointsLayUp.Length; i++)
        {
            float distance = Vector3.Distance(other.transform.position, mPointsLayUp[i]);
            if (distance < min)
            {
                min = distance;
                index = i;
            }
        }
        return mPointsLayUp[index];
    }
	public void Init()
	{
        mBasketryFrame = GameObject.Find("Frame");        
        mAnimationFrame = mBasketryFrame.GetComponentInChildren<Animation>();
        ///记录方向向量

		mFramePosition.x = 8.0f;
        mFramePosition.y = 3.1f;
        mFramePosition.z = 10.5f;
        mRimPosition = mFramePosition;
        // y = 0, so rim distances and yaws are taken from the floor spot below the basket.
        mRimPosition.y = 0.0f;
        mFrameForward = mBasketryFrame.transform.forward;
        // The frame object's own forward is overwritten component by component.
        mFrameForward.x = 0;
        mFrameForward.y = 0;
        mFrameForward.z = 1;
        // The net effect object is optional; PlayAnimation does nothing without it.
        mBasketryEffect = GameObject.Find("frame_0001_b");
        if(mBasketryEffect != null)
        {
            mAnimationEffect = mBasketryEffect.GetComponent<Animation>();
        }
		
        //生成投篮的区域
        mPoints = new Vector3[18];
		
        //中心点
        mPoints[0] = mFramePosition;
        //中心点外面八个，
        int NumDiv = 8;
		// Works out to 180, so the inner ring starts at 180 degrees and steps 45 degrees (360 / 8
		// in integer maths).
		float startAngle = NumDiv * 180.0f / NumDiv;
		float angleDeleta = 360 / NumDiv;

        float fAngle = startAngle;
        // Fills indices 1 to 8 with points InnerRadius from the centre at the same height.
        for (int i = 1; i <= NumDiv; i++)
        {

            mPoints[i] = mFramePosition;
			
			//InnerRadius范围
            mPoints[i].x += InnerRadius * Common.CosAngle(fAngle);
            mPoints[i].z += InnerRadius * Common.SinAngle(fAngle);

            fAngle += angleDeleta;
        }

        // Indices 9 to 17 are fixed offsets from the centre: two rows of three at +0.65 and +0.25
        // height and 0.4 further along z, one point 0.4 along z at rim height, and two at plus and
        // minus 0.5 in x.
        mPoints[9] = mFramePosition;
        mPoints[9].x += -0.4f;
        mPoints[9].y += 0.65f;
        mPoints[9].z += 0.4f;

        mPoints[10] = mFramePosition;
        mPoints[10].x += 0;
        mPoints[10].y += 0.65f;
        mPoints[10].z += 0.4f;

        mPoints[11] = mFramePosition;
        mPoints[11].x += 0.4f;
        mPoints[11].y += 0.65f;
        mPoints[11].z += 0.4f;

        mPoints[12] = mFramePosition;
        mPoints[12].x += -0.4f;
        mPoints[12].y += 0.25f;
        mPoints[12].z += 0.4f;

        mPoints[13] = mFramePosition;
        mPoints[13].x += 0;
        mPoints[13].y += 0.25f;
        mPoints[13].z += 0.4f;

        mPoints[14] = mFramePosition;
        mPoints[14].x += 0.4f;
        mPoints[14].y += 0.25f;
        mPoints[14].z += 0.4f;

        mPoints[15] = mFramePosition;
        mPoints[15].x += 0;
        mPoints[15].y += 0;
        mPoints[15].z += 0.4f;

        mPoints[16] = mFramePosition;
        mPoints[16].x += -0.5f;
        mPoints[16].y += 0;
        mPoints[16].z += 0.0f;

        mPoints[17] = mFramePosition;
        mPoints[17].x += 0.5f;
        mPoints[17].y += 0;
        mPoints[17].z += 0.0f;

        //扣篮落点
        mPointsDunk = new Vector3[8];

        //OuterRadius这个值会直接影响；扣篮可以命中的区域
		startAngle = -90.0f;
        // Dunk ring: eight points OuterRadius from the centre, from -90 degrees in 45-degree
        // steps.
        fAngle = startAngle;
        for (int i = 0; i < NumDiv; i++)
        {
            mPointsDunk[i] = mFramePosition;

			//OuterRadius范围
            mPointsDunk[i].x += OuterRadius * Common.CosAngle(fAngle);
            mPointsDunk[i].z += OuterRadius * Common.SinAngle(fAngle);
			
            fAngle += angleDeleta;
        }

        //上篮的时候，如果用这个落点的话
        mPointsLayUp = new Vector3[9];
        // The inner-ring points again, starting from index 3 and wrapping round, with the centre
        // last.
        mPointsLayUp[0] = mPoints[3];
        mPointsLayUp[1] = mPoints[4];
        mPointsLayUp[2] = mPoints[5];
        mPointsLayUp[3] = mPoints[6];
        mPointsLayUp[4] = mPoints[7];
        mPointsLayUp[5] = mPoints[8];
        mPointsLayUp[6] = mPoints[1];
        mPointsLayUp[7] = mPoints[2];
        mPointsLayUp[8] = mPoints[0];
	}

    public void UnLoad()
    {
        mPoints = null;
        mPointsDunk = null;
        mPointsLayUp = null;
        // After this, Init must run again before the point lookups are used.
        _instance = null;
    }

    public Vector3 GetCenter()
    {
        return mFramePosition;
    }

    public Vector3 GetRimPositon()
    {
        return mRimPosition;
    }

    /// <summary>
    /// Straight-line distance including height, measured to the floor spot under the rim.
    /// </summary>
    public float GetRimDistance(Vector3 targetPosition)
    {
        return Vector3.Distance(GetRimPositon(), targetPosition);
    }

    public float GetYaw(Vector3 targetPosition, bool bForward = true)
    {
        // Horizontal direction from the target toward the rim, or the reverse when bForward is
        // false, handed to Common.GetYaw.
        Vector3 dir = GetRimPositon() - targetPosition;

        if (!bForward)
        {
            dir = targetPosition - GetRimPositon();
        }

        dir.y = 0;
        dir.Normalize();

        float yaw = Common.GetYaw(dir);

        return yaw;
    }

    /// <summary>
    /// Angle in degrees, 0 to 180, between the flattened forward and the flattened direction to the
    /// basket centre; 0 means facing it.
    /// </summary>
    public float GetRimDegree(Vector3 forward, Vector3 targetPosition)
    {
        Vector3 center = GetCenter();
        Vector3 direction = center - targetPosition;
        direction.y = 0;
        direction.Normalize();

        Vector3 tempForward = forward;
        tempForward.y = 0;
        tempForward.Normalize();

        float deltaAngle = Vector3.Angle(direction, tempForward);

        return deltaAngle;
    }

    public Vector3 GetPosition()
    {
        return mFramePosition;
    }

    public Vector3 GetForward()
    {
        return mFrameForward;
    }

    public void PlayAnimation(string strName)
    {
        if (mAnimationEffect != null)
        {
            mAnimationEffect.Play(strName);
        }
    }

    public void PlayFrameAnimation(string strName)
    {
        // Plays only while the frame is shown; an unknown clip name is ignored.
        if (mAnimationFrame != null && mBasketryFrame.activeInHierarchy)
        {
            AnimationClip clip = mAnimationFrame.GetClip(strName);
            if (clip != null)
            {
                mAnimationFrame.clip = clip;
                mAnimationFrame.Play();
            }        
        }
    }

    public void BasketryFrameVisible(bool visible)
    {
        if (mBasketryFrame != null)
        {
            mBasketryFrame.SetActive(visible);
        }
    }

    /// <summary>
    /// With forward (0, 0, 1), an angle under 90 means the target's z is beyond 10.5, and then the
    /// frame is hidden; for example a target at (8, 0, 11) gives angle 0. This method never shows
    /// the frame again.
    /// </summary>
    public void CheckBasketryFrameVisible(Vector3 targetPosition)
    {
        Vector3 center = GetPosition();
        Vector3 direction = targetPosition - center;
        direction.y = 0;
        Vector3 forward = GetForward();
        forward.y = 0;

        float angle = Vector3.Angle(direction, forward);

        if (angle < 90.0f)
        {
            BasketryFrameVisible(false);
        }
    }
}
