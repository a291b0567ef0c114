/*
 * Moves PathGameObj along a horizontal arc of circlePath.radius around circlePath.center, from
 * startAngle to endAngle, and turns it by lookType. OnStart runs GeneratePath, which turns the
 * stored duration or start speed into arc length, speed and acceleration and then into angular
 * rates. OnUpdate integrates those rates each frame and derives curPercent. Scene-built paths are
 * written to XML through SavePath, while LoadPath fills circlePath from a bundled asset.
 */
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

public class PathCircle : PathController
{
    public GameObject center;
    public CirclePath circlePath;

    private float curAngle;

	//是否反转
    private bool bInverse;

    private static string suffix = "_circle.xml";

	protected override void OnStart ()
	{
        if (circlePath == null)
            return;

		GeneratePath ();
		if (camera != null)
			camera.fieldOfView = circlePath.fieldOfView;

		// OnStart saves only while runningState is below Load; LoadPath sets it to Load, so a
		// loaded path is not written back.
		if (runningState < RunningState.Load) {
			SavePath();
		}
	}
	
	protected override void OnUpdate ()
	{
		if (circlePath == null)
			return;

		// curSpeed and acceleration are angular rates here, set by GeneratePath, so curAngle
		// advances in the same angle unit Common.CosAngle takes.
		curSpeed += acceleration * Time.deltaTime;
		curAngle += curSpeed * Time.deltaTime;

        curPosition = circlePath.center;
        curPosition.x += circlePath.radius * Common.CosAngle(curAngle);
        curPosition.z += circlePath.radius * Common.SinAngle(curAngle);

		// For a reversed arc both numerator and denominator are negative, so curPercent still runs
		// from 0 to 1.
		curPercent = (curAngle - circlePath.startAngle) / (circlePath.endAngle - circlePath.startAngle);

		// With FixedFromOnePos the object is not moved; the last case below only turns it toward
		// the moving point.
		if (circlePath.lookType != LookType.FixedFromOnePos) {
			PathGameObj.transform.position = curPosition;
		}			

		switch (circlePath.lookType)
		{
			case LookType.LookTarget:
				PathGameObj.transform.LookAt(circlePath.lookTarget, Vector3.up);
				break;

			case LookType.LookAlongPath:
				float angle = curAngle + curSpeed * Time.deltaTime;
				Vector3 pos = circlePath.center;
                pos.x += circlePath.radius * Common.CosAngle(angle);
                pos.z += circlePath.radius * Common.SinAngle(angle);
				PathGameObj.transform.LookAt (pos, Vector3.up);
				break;

			case LookType.LookEdit:
				break;

			case LookType.FixedFromOnePos:
				PathGameObj.transform.LookAt (curPosition, Vector3.up);
				break;
		}
	}
	
	protected override void OnComplete ()
	{
		base.OnComplete ();
	}
	
	void OnDrawGizmos()
	{
        if (circlePath == null)
            return;

		Gizmos.color = Color.white; 
		
		int seg = 20;
		
		// The arc preview is drawn as 20 straight chords, each covering a twentieth of the angle
		// span.
		float perAngle = Mathf.Abs(circlePath.endAngle - circlePath.startAngle) / seg;

        Vector3 curPoint = circlePath.center;
        curPoint.x += circlePath.radius * Common.CosAngle(circlePath.startAngle);
        curPoint.z += circlePath.radius * Common.SinAngle(circlePath.startAngle);

        Vector3 lastPoint = circlePath.center;
		for (int i = 1; i <= seg; ++i)
		{
			float angle = circlePath.startAngle + i * perAngle;

            lastPoint = circlePath.center;
            lastPoint.x += circlePath.radius * Common.CosAngle(angle);
            lastPoint.z += circlePath.radius * Common.SinAngle(angle);

			Gizmos.DrawLine(curPoint, lastPoint);
			
			curPoint = lastPoint;
		}
	}

	void CleanUp()
	{		
		DestroyImmediate (center);
	}

	void GeneratePath()
	{
        if(circlePath == null)
            return;

		allTime  = circlePath.allTime;
		curSpeed = circlePath.startSpeed;
		// With neither a start speed nor a duration nothing can be derived, so the path stays
		// unset.
		if (curSpeed == 0.0f && allTime == 0.0f)
			return;

		if ((runningState & RunningState.UnLoad) != 0) {   //Generate路径	
            circlePath.center = center.transform.position;
            //防止重复保存引起参数混乱
            if (circlePath.lookType == LookType.LookTarget) {
                circlePath.lookTarget = lookTarget.position;
            }
        }

        bInverse = (circlePath.endAngle < circlePath.startAngle) ? true : false;
        // Arc length is the angle span converted to radians times the radius.
        pathLength = Common.AngleToRad(
            Mathf.Abs(circlePath.endAngle - circlePath.startAngle)) * circlePath.radius;
		
		switch (circlePath.motionType)
		{
			case MotionType.Uniform:
				acceleration = 0.0f;
				
				if (allTime != 0.0f) {
					curSpeed = pathLength / allTime;
				}
				else if (curSpeed != 0.0f) {
					allTime = pathLength / curSpeed;
				}
				break;
				
			default:
				if (allTime != 0.0f) {
					// Constant acceleration over the whole arc: length = (start + end) / 2 * time
					// gives the end speed; e.g. length 20, time 4, start 2 gives end 8 and
					// acceleration 1.5.
					float endSpeed = 2.0f * pathLength / allTime - curSpeed;
					acceleration = (endSpeed - curSpeed) / allTime;
				}
				else if (curSpeed != 0.0f) {
					allTime = pathLength / curSpeed;
				}
				break;
		}

		//保存用户设置
		circlePath.pathLength = pathLength;
		circlePath.allTime = allTime;

        curAngle = circlePath.startAngle;
        // Linear speed divided by radius gives radians per second, which RadToAngle converts to
        // the angle unit curAngle uses; the sign is flipped when endAngle is below startAngle so
        // the angle moves toward endAngle.
        curSpeed = Common.RadToAngle(curSpeed / circlePath.radius);
        curSpeed = (bInverse == false) ? curSpeed : -curSpeed;

        acceleration = Common.RadToAngle(acceleration / circlePath.radius);
        acceleration = (bInverse == false) ? acceleration : -acceleration;       

        curPosition = circlePath.center;
        curPosition.x += circlePath.radius * Common.CosAngle(curAngle);
        curPosition.z += circlePath.radius * Common.SinAngle(curAngle);
	}

	public override void LoadPath(string pathName)
	{
		circlePath = (CirclePath)XMLHelper.DeSerializerObjectFromAssert("Path/" + pathName, typeof(CirclePath), LoadDataType.AssetBundleType);
		runningState = RunningState.Load;
	}

	public override void SavePath()
	{
		XMLHelper.SerializerObject(PathController.pathDirectory + circlePath.pathName + suffix, circlePath);
	}

    public override void SetTarget(Transform target)
    {
        base.SetTarget(target);

        // Also stores the target position in the path data so a later SavePath keeps it.
        circlePath.lookTarget = target.position;
    }
}
