/*
 * Moves PathGameObj along a polyline of points and turns it by lookType. In the scene,
 * GeneratePath copies the authoring transforms in path into linePath.pathPoint, optionally
 * prefixing the current camera pose, and ReComputeTime derives per-segment times, speeds and
 * accelerations from motionType; a loaded path keeps its saved points. Each OnUpdate maps
 * curPercent to elapsed time, and ComputePositionFromPercent finds the segment or stop containing
 * it, caching segment values in curAccTime, curStopTime and the point indices.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;


public class PathLine : PathController
{
	public LinePath linePath;

	/// <summary>
	/// Scene-side authoring point: a transform for the pose, plus the segment time, stop time and
	/// field of view copied into the matching path point.
	/// </summary>
	public class PathPointArt
	{
		public Transform transform;

		public float time = 1.0f;
		public float stopTime = 0.0f;
		public float fieldOfView = 60.0f;
	}
	
	public PathPointArt[] path;

	private static string suffix = "_line.xml";

	/// <summary>
	/// Unit vector of the current segment, set when ComputePositionFromPercent enters a new
	/// segment.
	/// </summary>
	private Vector3 pathDirection;
			
	protected override void OnStart ()
	{
		if(linePath == null)
			return;

		GeneratePath ();

		if (runningState < RunningState.Load) {
			SavePath();
		}
	}
	
	protected override void OnUpdate ()
	{
		if (linePath == null)
			return;

		ComputePositionFromPercent (curPercent);

		if (camera != null)
			camera.fieldOfView = curFieldView;

		if (linePath.lookType != LookType.FixedFromOnePos) {
			PathGameObj.transform.position = curPosition;
		}			

		switch (linePath.lookType)
		{
			case LookType.LookTarget:
				PathGameObj.transform.LookAt(linePath.lookTarget, Vector3.up);
				break;
				
			case LookType.LookAlongPath:
				Vector3 lookPoint = curPosition + pathDirection * curSpeed * Time.deltaTime;
				PathGameObj.transform.LookAt(lookPoint, Vector3.up);
				break;
						
			case LookType.LookEdit:
				PathGameObj.transform.rotation = curRotation;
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
		
	void CleanUp()
	{		
		for (int i = 0; i < path.Length; ++i)
		{
			Transform pathEditor = path[i].transform;
			
			DestroyImmediate(pathEditor.gameObject);
		}
	}

	void GeneratePath()
	{
		if(linePath == null)
			return;

		if ((runningState & RunningState.UnLoad) != 0) {   //Generate路径

			// Without authoring points there is nothing to build, and linePath is left as it was.
			if(path.Length <= 0)
				return;

			if (linePath.lookType == LookType.LookTarget) {
				//防止重复保存引起参数混乱
				linePath.lookTarget = lookTarget.position;
			}

			int addZoneIndex;
			//移动到路径， MoveToPathZone是新加入的路径点

			if (linePath.moveToPath) {
				// Slot 0 is reserved for the camera's starting pose, so authored points shift up
				// by one.
				addZoneIndex = 1;

				if (camera != null)
					InitFieldView = camera.fieldOfView;
				
				curFieldView = InitFieldView;
			}
			else {
				addZoneIndex = 0;
			}

			int length = path.Length + addZoneIndex;
			linePath.pathPoint = new LinePath.PathPoint[length];
			
			if (linePath.moveToPath) {	
				linePath.pathPoint[0] = new LinePath.PathPoint();
				linePath.pathPoint[0].position = InitPosition;
				linePath.pathPoint[0].rotation = InitRotation;
				// A point's time is the duration of the segment that ends at it, so the first
				// point's time is never read.
				linePath.pathPoint[0].time = 0.0f;
				linePath.pathPoint[0].startSpeed = linePath.startSpeed;
				linePath.pathPoint[0].acceleration = 0.0f;
				linePath.pathPoint[0].stopTime = 0.0f;
				linePath.pathPoint[0].fieldOfView = InitFieldView;
			}
			
			for(int i=0;i<path.Length;++i)
			{
				linePath.pathPoint[i+addZoneIndex] = new LinePath.PathPoint();
				
				linePath.pathPoint[i+addZoneIndex].position = path[i].transform.position;
				linePath.pathPoint[i+addZoneIndex].rotation = path[i].transform.rotation;
				linePath.pathPoint[i+addZoneIndex].time = path[i].time;
				linePath.pathPoint[i+addZoneIndex].startSpeed = 0.0f;
				linePath.pathPoint[i+addZoneIndex].acceleration = 0.0f;
				linePath.pathPoint[i+addZoneIndex].stopTime= path[i].stopTime;
				linePath.pathPoint[i+addZoneIndex].fieldOfView = path[i].fieldOfView;
			}			
			
			// ReComputeCurve loads the saved settings first; ReComputeTime then replaces
			// pathLength, allTime and curSpeed with values measured from the points.
			ReComputeCurve ();
			ReComputeTime ();
		} else if(runningState >= RunningState.Load) { //Load路径， 可以重新设置参数

			allTime = linePath.allTime;
			pathLength = linePath.pathLength;
			curSpeed = linePath.startSpeed;

			// A loaded path with moveToPath gets slot 0 refreshed from the current camera pose;
			// since that changes the first segment, ReComputeTime runs only in this case, and
			// otherwise the saved per-point values are used as they are.
			if (linePath.moveToPath) {
				if (camera != null) 
					InitFieldView = camera.fieldOfView;
				
				curZoom = InitZoom;
				curFieldView = InitFieldView;
				linePath.pathPoint[0].position = InitPosition;
				linePath.pathPoint[0].rotation = InitRotation;
				linePath.pathPoint[0].time = 0.0f;
				linePath.pathPoint[0].startSpeed = linePath.startSpeed;
				linePath.pathPoint[0].acceleration = 0.0f;
				linePath.pathPoint[0].stopTime= 0.0f;
				linePath.pathPoint[0].fieldOfView = InitFieldView;
			}

			ReComputeCurve ();
			if (linePath.moveToPath) ReComputeTime ();
		}

		//保存用户设置
		linePath.pathLength = pathLength;
		linePath.allTime = allTime;
	}

	void ReComputeCurve()
	{
		allTime = linePath.allTime;
		pathLength = linePath.pathLength;
		curSpeed = linePath.startSpeed;
		loopType = linePath.loopType;
		loopCount = linePath.loopCount;
	}

	/// <summary>
	/// time and stopTime on point i describe the segment ending there and the wait after it, while
	/// startSpeed and acceleration on point i-1 describe the segment leaving it.
	/// </summary>
	void ReComputeTime()
	{
		pathLength = 0.0f;
		allTime = 0.0f;
		
		int pathCount = linePath.pathPoint.Length;
		
		switch (linePath.motionType) {
		case MotionType.Uniform:
			
			for(int i=1;i<pathCount;++i)
			{
				allTime += linePath.pathPoint[i].time;
				pathLength += Vector3.Distance(linePath.pathPoint[i].position, linePath.pathPoint[i-1].position);
			}
			
			// One speed serves the whole path, and segment times are then rescaled to distance /
			// speed, keeping the moving total; e.g. lengths 10 and 30 with times 2 and 2 give
			// speed 10 and new times 1 and 3.
			curSpeed = pathLength / allTime;
			
			for(int i=1;i<pathCount;++i)
			{
				linePath.pathPoint[i].time = Vector3.Distance(linePath.pathPoint[i].position, linePath.pathPoint[i-1].position) / curSpeed;
				linePath.pathPoint[i-1].startSpeed = curSpeed;
				// allTime already holds the moving time from the first loop, so only stop times
				// are added here.
				allTime += linePath.pathPoint[i].stopTime;
			}
			break;
			
			
		case MotionType.SegmentUniform:
			
			for(int i=1;i<pathCount;++i)
			{
				allTime += linePath.pathPoint[i].time;
				allTime += linePath.pathPoint[i].stopTime;
				float distance = Vector3.Distance(linePath.pathPoint[i].position, linePath.pathPoint[i-1].position);
				// Each segment keeps its authored time and moves at its own constant speed.
				linePath.pathPoint[i-1].startSpeed = distance / linePath.pathPoint[i].time;
				pathLength += distance;				
			}
			break;
			
		case MotionType.Acceleration:
			float startSpeed = curSpeed;
			float endSpeed = 0.0f;
			linePath.pathPoint[0].startSpeed = startSpeed;
			
			for(int i=1;i<pathCount;++i)
			{
				allTime += linePath.pathPoint[i].time;
				allTime += linePath.pathPoint[i].stopTime;
				float distance = Vector3.Distance(linePath.pathPoint[i].position, linePath.pathPoint[i-1].position);
				pathLength += distance;
				// Each segment starts at the previous end speed and solves distance = (start +
				// end) / 2 * time; e.g. distance 10 and time 2 from rest give end speed 10 and
				// acceleration 5, and an equal next segment brings it back to 0 with -5.
				endSpeed = 2.0f * distance / linePath.pathPoint[i].time - startSpeed;
				linePath.pathPoint[i-1].acceleration = (endSpeed - startSpeed) / linePath.pathPoint[i].time;
				linePath.pathPoint[i].startSpeed = endSpeed;
				startSpeed = endSpeed;
			}
			break;
		}   
	}

	void ComputePositionBetweenTwoPoint(float time)
	{
		// curAccTime is when the current segment's movement ends, so t is the time spent in it:
		// segment time 2, curAccTime 5 and time 4 give t 1 and percent 0.5.
		float t = curAccTime - time;
		t = linePath.pathPoint[nextPathPointIdx].time - t;
		float passtimePercent = t / linePath.pathPoint[nextPathPointIdx].time;

		curFieldView = linear (linePath.pathPoint[curPathPointIdx].fieldOfView, linePath.pathPoint[nextPathPointIdx].fieldOfView, passtimePercent);
		
		if (linePath.lookType == LookType.LookEdit) {
			curRotation = Quaternion.Lerp(linePath.pathPoint[curPathPointIdx].rotation, linePath.pathPoint[nextPathPointIdx].rotation, passtimePercent);
		}
				
		// Distance travelled under constant acceleration from the segment's start speed.
		float distance = curSpeed * t;
		distance += acceleration * 0.5f * t * t;
						
		curPosition = linePath.pathPoint[curPathPointIdx].position + pathDirection * distance;
	}
		
	void ComputePositionFromPercent(float fPercent)
	{
		float passtime = fPercent * allTime;
		
		int pathCount = linePath.pathPoint.Length;
		
		if (fPercent == 1.0f) {
			curFieldView = linePath.pathPoint[pathCount - 1].fieldOfView;
			curRotation = linePath.pathPoint[pathCount - 1].rotation;
			curPosition = linePath.pathPoint[pathCount - 1].position;
		}
		
		// The cached checks test only upper bounds, so they rely on passtime not moving back
		// before the cached segment.
		if (passtime < curAccTime) {
			ComputePositionBetweenTwoPoint(passtime);
		}
		else if (passtime < curAccTime + curStopTime) {
			curFieldView = linePath.pathPoint[nextPathPointIdx].fieldOfView;
			curRotation = linePath.pathPoint[nextPathPointIdx].rotation;
			curPosition = linePath.pathPoint[nextPathPointIdx].position;
		}
		else {
			// Rescans from the first segment: curAccTime sums movement times plus earlier stops,
			// ending where point i is reached, and curStopTime is the wait at point i.
			curAccTime = 0.0f;
			curStopTime = 0.0f;
			// If passtime lies beyond every segment and stop, no branch matches and the previous
			// pose is kept.
			for(int i=1;i<pathCount;++i)
			{
				curAccTime += linePath.pathPoint[i].time + curStopTime;;
				curStopTime = linePath.pathPoint[i].stopTime;
				curPathPointIdx = i - 1;
				nextPathPointIdx = i;
				if(passtime < curAccTime)
				{
					acceleration = linePath.pathPoint[curPathPointIdx].acceleration;					
					
					curSpeed = linePath.pathPoint[curPathPointIdx].startSpeed;
					acceleration = linePath.pathPoint[curPathPointIdx].acceleration;
					
					pathDirection = linePath.pathPoint[nextPathPointIdx].position - linePath.pathPoint[curPathPointIdx].position;
					pathDirection.Normalize();				
					
					ComputePositionBetweenTwoPoint(passtime);
					
					break;
				}
				else if (passtime < curAccTime + curStopTime) {
					curFieldView = linePath.pathPoint[nextPathPointIdx].fieldOfView;
					curRotation = linePath.pathPoint[nextPathPointIdx].rotation;
					curPosition = linePath.pathPoint[nextPathPointIdx].position;
					break;
				}
			}
		}
	}

	public override void LoadPath(string pathName)
	{
		// Reads the path from the Resources source and marks it loaded, so OnStart does not save
		// it again.
		linePath = (LinePath)XMLHelper.DeSerializerObjectFromAssert("Path/" + pathName, typeof(LinePath), LoadDataType.ResourcesType);
		runningState = RunningState.Load;
	}
		
	public override void SavePath()
	{
		XMLHelper.SerializerObject(PathController.pathDirectory + linePath.pathName + suffix, linePath);
	}

	public override void SetTarget(Transform target)
	{
		base.SetTarget(target);
        // Stores the target position in the path data so a later SavePath keeps it.
        linePath.lookTarget = target.position;
    }
}
