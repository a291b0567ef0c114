/*
 * Moves a path object along a spline through authored points, sets a camera's field of view as it
 * goes, and draws the route as editor gizmos. GeneratePath turns the path array, optionally led by
 * the start pose, into orbitPath.pathPoint. ReComputeTime then fills per-segment lengths, times
 * and speeds according to the motion type. Each update maps curPercent to a route time;
 * ComputePositionFromPercent finds the segment or stop holding that time and fills the shared
 * four-point suppliedPath, and ComputePositionBetweenTwoPoint turns elapsed time into position,
 * zoom, field of view and rotation. OnUpdate then places and turns the object according to
 * lookType, and the path data is saved to and loaded from XML.
 */
using System.Xml.Serialization;
using UnityEngine;
public class PathOrbit : PathController
{
	[System.Serializable]
	public class PathPointArt
	{
		public Transform transform;

		/// <summary>
		/// Seconds the motion holds at this point after arriving. ReComputeTime adds it to allTime,
		/// and ComputePositionFromPercent freezes on the point for that long.
		/// </summary>
		public float stopTime;

		/// <summary>
		/// Seconds spent travelling into this point from the one before it. The first point's value
		/// therefore counts only when moveToPath puts the start pose ahead of it, and Uniform
		/// motion replaces it with a time proportional to the segment length.
		/// </summary>
		public float time = 1.0f;

		/// <summary>
		/// Blended into curZoom between points. For LookAsTarget it is how far ahead along the
		/// point's forward the target curve lies, and for Fixed it is how far the point is pulled
		/// toward PathGameObj.
		/// </summary>
		public float zoom = 5.0f;

		/// <summary>
		/// Blended into curFieldView, which OnUpdate writes to the camera's field of view.
		/// </summary>
		public float fieldOfView = 60.0f;
	}

	public OrbitPath orbitPath;

	public PathPointArt[] path;

	/// <summary>
	/// Four control points for Common.Interp on the current segment: the segment's two ends at 1
	/// and 2, and the neighbours or mirrored ends at 0 and 3. ReComputeTime also uses it as
	/// scratch, so it holds a segment only after ComputePositionFromPercent fills it on a rescan.
	/// </summary>
	private Vector3[] suppliedPath = new Vector3[4];

	/// <summary>
	/// Same layout as suppliedPath, but for the second curve used by LookAsTarget and Fixed.
	/// ComputePositionBetweenTwoPoint samples it at the same curPercent as the main curve.
	/// </summary>
	private Vector3[] suppliedPathAsTarget = new Vector3[4];

	/// <summary>
	/// Point on the suppliedPathAsTarget curve where OnUpdate places the object for LookAsTarget
	/// and Fixed.
	/// </summary>
	private Vector3 suppliedPosition;

	/// <summary>
	/// Appended to orbitPath.pathName by SavePath; LoadPath uses the name exactly as passed.
	/// </summary>
	private static string suffix = "_orbit.xml";

	protected override void OnStart()
	{
		if (!(orbitPath == null))
		{
			GeneratePath();
			// Below Ready, the data GeneratePath has just built is written out through SavePath.
			if (runningState < RunningState.Ready)
			{
				SavePath();
			}
		}
	}

	protected override void OnUpdate()
	{
		if (!(orbitPath == null))
		{
			// Fills curPosition, curZoom, curFieldView, curRotation and, for LookAsTarget and
			// Fixed, suppliedPosition for the current progress; everything below reads those
			// fields.
			ComputePositionFromPercent(curPercent);
			if (camera != null)
			{
				camera.fieldOfView = curFieldView;
			}
			// In these three modes the object does not ride the main curve. LookAsTarget and Fixed
			// move it to suppliedPosition, FixedFromOnePos leaves it where it is, and each then
			// looks at curPosition.
			if (orbitPath.lookType != LookType.LookAsTarget && orbitPath.lookType != LookType.Fixed && orbitPath.lookType != LookType.FixedFromOnePos)
			{
				PathGameObj.transform.position = curPosition;
			}
			switch (orbitPath.lookType)
			{
			case LookType.LookTarget:
				PathGameObj.transform.LookAt(orbitPath.lookTarget, Vector3.up);
				break;
			case LookType.LookAlongPath:
			{
				// The look point is taken on the current segment's control points at curPercent
				// plus lookAhead, clamped to 0..1. Near the segment end it is therefore pinned at
				// percent 1 of that segment.
				Vector3 lookPoint = Common.Interp(suppliedPath, Mathf.Clamp(curPercent + lookAhead, 0f, 1f));
				PathGameObj.transform.LookAt(lookPoint, Vector3.up);
				break;
			}
			case LookType.LookEdit:
				// curRotation is blended between points only in LookEdit mode; during stops and at
				// the end it is snapped to a point's rotation.
				PathGameObj.transform.rotation = curRotation;
				break;
			case LookType.LookAsTarget:
				PathGameObj.transform.position = suppliedPosition;
				PathGameObj.transform.LookAt(curPosition, Vector3.up);
				break;
			case LookType.Fixed:
				PathGameObj.transform.position = suppliedPosition;
				PathGameObj.transform.LookAt(curPosition, Vector3.up);
				break;
			case LookType.FixedFromOnePos:
				PathGameObj.transform.LookAt(curPosition, Vector3.up);
				break;
			}
		}
	}

	protected override void OnComplete()
	{
		base.OnComplete();
	}

	/// <summary>
	/// Draws each segment as 20 straight pieces sampled with Common.Interp over four control
	/// points, then the whole route through Common.DrawPath. With fewer than two points nothing is
	/// drawn.
	/// </summary>
	private void DrawSplinePath(Color color)
	{
		if (!(orbitPath != null) || orbitPath.pathPoint == null || orbitPath.pathPoint.Length <= 1)
		{
			return;
		}
		Gizmos.color = Color.white;
		int pointCount = orbitPath.pathPoint.Length;
		int segmentSteps = 20;
		Vector3[] segmentPoints = new Vector3[4];
		for (int i = 1; i < pointCount; i++)
		{
			int startIdx = i - 1;
			int endIdx = i;
			segmentPoints[1] = orbitPath.pathPoint[startIdx].position;
			segmentPoints[2] = orbitPath.pathPoint[endIdx].position;
			if (startIdx == 0)
			{
				// A missing neighbour is mirrored through the end: with ends (0,0,0) and (1,0,0),
				// the phantom point before the start is (-1,0,0).
				segmentPoints[0] = segmentPoints[1] + (segmentPoints[1] - segmentPoints[2]);
			}
			else
			{
				segmentPoints[0] = orbitPath.pathPoint[startIdx - 1].position;
			}
			if (endIdx == pointCount - 1)
			{
				segmentPoints[3] = segmentPoints[2] + (segmentPoints[2] - segmentPoints[1]);
			}
			else
			{
				segmentPoints[3] = orbitPath.pathPoint[endIdx + 1].position;
			}
			Vector3 prevPoint = Common.Interp(segmentPoints, 0f);
			for (int step = 1; step <= segmentSteps; step++)
			{
				float fPercent = (float)step / (float)segmentSteps;
				Vector3 nextPoint = Common.Interp(segmentPoints, fPercent);
				Gizmos.DrawLine(prevPoint, nextPoint);
				prevPoint = nextPoint;
			}
		}
		// The whole-route array pads the points with one mirrored point at each end, so
		// pathPoint[k] sits at index k + 1.
		Vector3[] routePoints = new Vector3[pointCount + 2];
		for (int k = 0; k < pointCount; k++)
		{
			routePoints[k + 1] = orbitPath.pathPoint[k].position;
		}
		routePoints[0] = routePoints[1] + (routePoints[1] - routePoints[2]);
		routePoints[pointCount + 1] = routePoints[pointCount] + (routePoints[pointCount] - routePoints[pointCount - 1]);
		if (routePoints[1] == routePoints[pointCount - 2])
		{
			routePoints[0] = routePoints[pointCount - 3];
			routePoints[pointCount - 1] = routePoints[2];
		}
		Common.DrawPath(routePoints, color);
	}

	/// <summary>
	/// Editor gizmos for the route, with extra lines per lookType showing where the object would
	/// face. sampleCount gives 20 steps per point, so 5 points give 100 steps and 101 samples from
	/// 0 to 1 inclusive.
	/// </summary>
	private void OnDrawGizmos()
	{
		if (orbitPath != null && orbitPath.pathPoint != null && orbitPath.pathPoint.Length > 1)
		{
			int pointCount = orbitPath.pathPoint.Length;
			int sampleCount = pointCount * 20;
			Vector3[] routePoints = new Vector3[pointCount + 2];
			for (int i = 0; i < pointCount; i++)
			{
				routePoints[i + 1] = orbitPath.pathPoint[i].position;
			}
			routePoints[0] = routePoints[1] + (routePoints[1] - routePoints[2]);
			routePoints[pointCount + 1] = routePoints[pointCount] + (routePoints[pointCount] - routePoints[pointCount - 1]);
			if (routePoints[1] == routePoints[pointCount - 2])
			{
				routePoints[0] = routePoints[pointCount - 3];
				routePoints[pointCount - 1] = routePoints[2];
			}
			switch (orbitPath.lookType)
			{
			case LookType.LookTarget:
			{
				Common.DrawPath(routePoints, Color.white);
				for (int l = 0; l <= sampleCount; l++)
				{
					float routePercent = (float)l / (float)sampleCount;
					Vector3 routePoint = Common.Interp(routePoints, routePercent);
					// Each sample gets a line to the stored lookTarget position, not to a live
					// transform.
					Gizmos.DrawLine(routePoint, orbitPath.lookTarget);
				}
				break;
			}
			case LookType.LookAlongPath:
			{
				Common.DrawPath(routePoints, Color.white);
				for (int j = 0; j <= sampleCount; j++)
				{
					float routePercent = (float)j / (float)sampleCount;
					Vector3 routePoint = Common.Interp(routePoints, routePercent);
					Vector3 lookPoint = Common.Interp(routePoints, Mathf.Clamp(routePercent + lookAhead, 0f, 1f));
					// Only the direction toward the look-ahead point is kept, drawn as a ray of
					// fixed length 2.
					Vector3 lookDirection = (lookPoint - routePoint).normalized;
					lookPoint = routePoint + lookDirection * 2f;
					Gizmos.DrawLine(routePoint, lookPoint);
				}
				break;
			}
			case LookType.LookEdit:
			{
				Common.DrawPath(routePoints, Color.white);
				Vector3[] segmentPoints = new Vector3[4];
				for (int n = 1; n < pointCount; n++)
				{
					int startIdx = n - 1;
					int endIdx = n;
					segmentPoints[1] = orbitPath.pathPoint[startIdx].position;
					segmentPoints[2] = orbitPath.pathPoint[endIdx].position;
					if (startIdx == 0)
					{
						segmentPoints[0] = segmentPoints[1] + (segmentPoints[1] - segmentPoints[2]);
					}
					else
					{
						segmentPoints[0] = orbitPath.pathPoint[startIdx - 1].position;
					}
					if (endIdx == pointCount - 1)
					{
						segmentPoints[3] = segmentPoints[2] + (segmentPoints[2] - segmentPoints[1]);
					}
					else
					{
						segmentPoints[3] = orbitPath.pathPoint[endIdx + 1].position;
					}
					int segmentSteps = 20;
					for (int step = 1; step <= segmentSteps; step++)
					{
						float percent = (float)step / (float)segmentSteps;
						Vector3 fPos = Common.Interp(segmentPoints, percent);
						Quaternion sampleRotation = Quaternion.Lerp(orbitPath.pathPoint[n - 1].rotation, orbitPath.pathPoint[n].rotation, percent);
						// PathGameObj's transform is used to turn the blended rotation into a
						// forward vector, so drawing these gizmos leaves PathGameObj rotated to
						// the last sample.
						PathGameObj.transform.rotation = sampleRotation;
						Vector3 fForward = PathGameObj.transform.forward;
						Vector3 rayEnd = fPos + fForward * 2f;
						Gizmos.DrawLine(fPos, rayEnd);
					}
				}
				break;
			}
			case LookType.LookAsTarget:
			{
				Common.DrawPath(routePoints, Color.yellow);
				Gizmos.color = Color.white;
				Vector3[] segmentPoints = new Vector3[4];
				Vector3[] segmentPointsAsTarget = new Vector3[4];
				for (int k = 1; k < pointCount; k++)
				{
					int startIdx = k - 1;
					int endIdx = k;
					segmentPoints[1] = orbitPath.pathPoint[startIdx].position;
					segmentPoints[2] = orbitPath.pathPoint[endIdx].position;
					if (startIdx == 0)
					{
						segmentPoints[0] = segmentPoints[1] + (segmentPoints[1] - segmentPoints[2]);
					}
					else
					{
						segmentPoints[0] = orbitPath.pathPoint[startIdx - 1].position;
					}
					if (endIdx == pointCount - 1)
					{
						segmentPoints[3] = segmentPoints[2] + (segmentPoints[2] - segmentPoints[1]);
					}
					else
					{
						segmentPoints[3] = orbitPath.pathPoint[endIdx + 1].position;
					}
					// Each target-curve point is the path point pushed forward along its own
					// rotation by its zoom. The lines drawn below join matching samples on the two
					// curves.
					PathGameObj.transform.rotation = orbitPath.pathPoint[startIdx].rotation;
					Vector3 fForward = PathGameObj.transform.forward;
					segmentPointsAsTarget[1] = orbitPath.pathPoint[startIdx].position + fForward * orbitPath.pathPoint[startIdx].zoom;
					PathGameObj.transform.rotation = orbitPath.pathPoint[endIdx].rotation;
					fForward = PathGameObj.transform.forward;
					segmentPointsAsTarget[2] = orbitPath.pathPoint[endIdx].position + fForward * orbitPath.pathPoint[endIdx].zoom;
					if (startIdx == 0)
					{
						segmentPointsAsTarget[0] = segmentPointsAsTarget[1] + (segmentPointsAsTarget[1] - segmentPointsAsTarget[2]);
					}
					else
					{
						PathGameObj.transform.rotation = orbitPath.pathPoint[startIdx - 1].rotation;
						fForward = PathGameObj.transform.forward;
						segmentPointsAsTarget[0] = orbitPath.pathPoint[startIdx - 1].position + fForward * orbitPath.pathPoint[startIdx - 1].zoom;
					}
					if (endIdx == pointCount - 1)
					{
						segmentPointsAsTarget[3] = segmentPointsAsTarget[2] + (segmentPointsAsTarget[2] - segmentPointsAsTarget[1]);
					}
					else
					{
						PathGameObj.transform.rotation = orbitPath.pathPoint[endIdx + 1].rotation;
						fForward = PathGameObj.transform.forward;
						segmentPointsAsTarget[3] = orbitPath.pathPoint[endIdx + 1].position + fForward * orbitPath.pathPoint[endIdx + 1].zoom;
					}
					int segmentSteps = 20;
					for (int step = 1; step <= segmentSteps; step++)
					{
						float t = (float)step / (float)segmentSteps;
						Vector3 from = Common.Interp(segmentPoints, t);
						Vector3 to = Common.Interp(segmentPointsAsTarget, t);
						Gizmos.DrawLine(from, to);
					}
				}
				break;
			}
			default:
				Common.DrawPath(routePoints, Color.white);
				break;
			}
		}
	}

	/// <summary>
	/// Destroys the GameObject of every authored point at once. The path array keeps its entries,
	/// which then refer to destroyed objects.
	/// </summary>
	private void CleanUp()
	{
		for (int i = 0; i < path.Length; i++)
		{
			Transform pointTransform = path[i].transform;
			Object.DestroyImmediate(pointTransform.gameObject);
		}
	}

	/// <summary>
	/// Builds or refreshes orbitPath.pathPoint depending on runningState. With the UnLoad flag it
	/// rebuilds the array from the authored path; from Ready on it only resets the leading
	/// start-pose point. Either way, the resulting pathLength and allTime are stored back on
	/// orbitPath so SavePath writes them.
	/// </summary>
	private void GeneratePath()
	{
		if (!(orbitPath == null))
		{
			if ((runningState & RunningState.UnLoad) != 0)
			{
				// An empty path leaves orbitPath untouched, including pathLength and allTime.
				if (path.Length < 1)
				{
					return;
				}
				if (orbitPath.lookType == LookType.LookTarget)
				{
					// Only the current position is stored, so later movement of lookTarget is not
					// followed by orbitPath.
					orbitPath.lookTarget = lookTarget.position;
				}
				// extraCount minus two is the number of leading points before the authored ones: 3 adds
				// one for the starting pose, 2 adds none. Example: 4 authored points with extraCount 3
				// give 5 path points, with the authored ones at 1 to 4.
				int extraCount;
				if (orbitPath.moveToPath)
				{
					if (orbitPath.lookType == LookType.LookAsTarget || orbitPath.lookType == LookType.Fixed || orbitPath.lookType == LookType.FixedFromOnePos)
					{
						extraCount = 2;
					}
					else
					{
						extraCount = 3;
						if (camera != null)
						{
							InitFieldView = camera.fieldOfView;
							// Without a lookTarget the starting zoom defaults to 10; with one, it
							// is the distance from the target to PathGameObj.
							InitZoom = 10f;
							if (lookTarget != null)
							{
								InitZoom = (lookTarget.position - PathGameObj.transform.position).magnitude;
							}
						}
					}
					curZoom = InitZoom;
					curFieldView = InitFieldView;
				}
				else
				{
					extraCount = 2;
				}
				orbitPath.pathPoint = new OrbitPath.PathPoint[path.Length + extraCount - 2];
				if (orbitPath.moveToPath)
				{
					orbitPath.pathPoint[0] = new OrbitPath.PathPoint();
					orbitPath.pathPoint[0].position = InitPosition;
					orbitPath.pathPoint[0].rotation = InitRotation;
					orbitPath.pathPoint[0].time = 0f;
					// The leading point carries orbitPath.startSpeed, so the first segment starts
					// at that speed; acceleration is left for ReComputeTime.
					orbitPath.pathPoint[0].startSpeed = orbitPath.startSpeed;
					orbitPath.pathPoint[0].acceleration = 0f;
					orbitPath.pathPoint[0].stopTime = 0f;
					orbitPath.pathPoint[0].zoom = InitZoom;
					orbitPath.pathPoint[0].fieldOfView = InitFieldView;
				}
				for (int i = 0; i < path.Length; i++)
				{
					orbitPath.pathPoint[i + extraCount - 2] = new OrbitPath.PathPoint();
					orbitPath.pathPoint[i + extraCount - 2].position = path[i].transform.position;
					orbitPath.pathPoint[i + extraCount - 2].rotation = path[i].transform.rotation;
					orbitPath.pathPoint[i + extraCount - 2].time = path[i].time;
					orbitPath.pathPoint[i + extraCount - 2].startSpeed = 0f;
					orbitPath.pathPoint[i + extraCount - 2].acceleration = 0f;
					orbitPath.pathPoint[i + extraCount - 2].stopTime = path[i].stopTime;
					orbitPath.pathPoint[i + extraCount - 2].zoom = path[i].zoom;
					orbitPath.pathPoint[i + extraCount - 2].fieldOfView = path[i].fieldOfView;
				}
				// ReComputeCurve must run first. It loads curSpeed from orbitPath.startSpeed,
				// which Acceleration motion in ReComputeTime uses as the speed entering the first
				// segment.
				ReComputeCurve();
				ReComputeTime();
			}
			else if (runningState >= RunningState.Ready)
			{
				// A loaded path keeps its points and timings; only the start pose in point 0 is
				// replaced with the current one. Times are recomputed only with moveToPath, since
				// otherwise point 0 is unchanged.
				if (orbitPath.moveToPath)
				{
					if (camera != null)
					{
						InitFieldView = camera.fieldOfView;
						InitZoom = 10f;
						if (lookTarget != null)
						{
							InitZoom = (lookTarget.position - PathGameObj.transform.position).magnitude;
						}
					}
					curZoom = InitZoom;
					curFieldView = InitFieldView;
					orbitPath.pathPoint[0].position = InitPosition;
					orbitPath.pathPoint[0].rotation = InitRotation;
					orbitPath.pathPoint[0].time = 0f;
					orbitPath.pathPoint[0].startSpeed = orbitPath.startSpeed;
					orbitPath.pathPoint[0].acceleration = 0f;
					orbitPath.pathPoint[0].stopTime = 0f;
					orbitPath.pathPoint[0].zoom = InitZoom;
					orbitPath.pathPoint[0].fieldOfView = InitFieldView;
				}
				ReComputeCurve();
				if (orbitPath.moveToPath)
				{
					ReComputeTime();
				}
			}
			// Written after both branches, so the saved data matches the values the controller
			// will run with.
			orbitPath.pathLength = pathLength;
			orbitPath.allTime = allTime;
		}
	}

	/// <summary>
	/// Copies run settings from orbitPath into the controller's fields. On its own it recomputes
	/// nothing, so pathLength and allTime stay as stored until ReComputeTime runs.
	/// </summary>
	private void ReComputeCurve()
	{
		allTime = orbitPath.allTime;
		pathLength = orbitPath.pathLength;
		curSpeed = orbitPath.startSpeed;
		loopType = orbitPath.loopType;
		loopCount = orbitPath.loopCount;
	}

	/// <summary>
	/// Restarts allTime and pathLength from zero and fills per-segment data. The segment from i - 1
	/// to i keeps its length and time on point i and its speed on point i - 1. Lengths are measured
	/// on a curve whose outer control points are the mirrored ends rather than the real neighbours.
	/// </summary>
	private void ReComputeTime()
	{
		pathLength = 0f;
		allTime = 0f;
		int pointCount = orbitPath.pathPoint.Length;
		switch (orbitPath.motionType)
		{
		case MotionType.Uniform:
		{
			for (int j = 1; j < pointCount; j++)
			{
				suppliedPath[1] = orbitPath.pathPoint[j - 1].position;
				suppliedPath[2] = orbitPath.pathPoint[j].position;
				suppliedPath[0] = suppliedPath[1] + (suppliedPath[1] - suppliedPath[2]);
				suppliedPath[3] = suppliedPath[2] + (suppliedPath[2] - suppliedPath[1]);
				allTime += orbitPath.pathPoint[j].time;
				orbitPath.pathPoint[j].length = Common.PathLength(suppliedPath);
				pathLength += orbitPath.pathPoint[j].length;
			}
			// One speed for the whole route: lengths 2 and 6 with authored times 2 and 2 give
			// speed 8 / 4 = 2, and the segment times become 1 and 3. allTime already holds the
			// travel total, so only stop times are added next.
			curSpeed = pathLength / allTime;
			for (int k = 1; k < pointCount; k++)
			{
				orbitPath.pathPoint[k].time = orbitPath.pathPoint[k].length / curSpeed;
				orbitPath.pathPoint[k - 1].startSpeed = curSpeed;
				allTime += orbitPath.pathPoint[k].stopTime;
			}
			break;
		}
		case MotionType.SegmentUniform:
		{
			for (int l = 1; l < pointCount; l++)
			{
				allTime += orbitPath.pathPoint[l].time;
				allTime += orbitPath.pathPoint[l].stopTime;
				suppliedPath[1] = orbitPath.pathPoint[l - 1].position;
				suppliedPath[2] = orbitPath.pathPoint[l].position;
				suppliedPath[0] = suppliedPath[1] + (suppliedPath[1] - suppliedPath[2]);
				suppliedPath[3] = suppliedPath[2] + (suppliedPath[2] - suppliedPath[1]);
				orbitPath.pathPoint[l].length = Common.PathLength(suppliedPath);
				// Each segment gets its own constant speed, length over its authored time, stored
				// on its start point.
				orbitPath.pathPoint[l - 1].startSpeed = orbitPath.pathPoint[l].length / orbitPath.pathPoint[l].time;
				pathLength += orbitPath.pathPoint[l].length;
			}
			break;
		}
		case MotionType.Acceleration:
		{
			float startSpeed = curSpeed;
			float endSpeed = 0f;
			for (int i = 1; i < pointCount; i++)
			{
				allTime += orbitPath.pathPoint[i].time;
				allTime += orbitPath.pathPoint[i].stopTime;
				suppliedPath[1] = orbitPath.pathPoint[i - 1].position;
				suppliedPath[2] = orbitPath.pathPoint[i].position;
				suppliedPath[0] = suppliedPath[1] + (suppliedPath[1] - suppliedPath[2]);
				suppliedPath[3] = suppliedPath[2] + (suppliedPath[2] - suppliedPath[1]);
				orbitPath.pathPoint[i].length = Common.PathLength(suppliedPath);
				pathLength += orbitPath.pathPoint[i].length;
				// Constant acceleration per segment: distance equals the mean of start and end
				// speed times the time, so the end speed is 2L/t - v0. With L 10, t 2 and start
				// speed 3, the end speed is 7 and the acceleration 2; 3*2 + 0.5*2*4 gives back 10.
				// The end speed carries into the next segment.
				endSpeed = 2f * orbitPath.pathPoint[i].length / orbitPath.pathPoint[i].time - startSpeed;
				orbitPath.pathPoint[i - 1].acceleration = (endSpeed - startSpeed) / orbitPath.pathPoint[i].time;
				orbitPath.pathPoint[i].startSpeed = endSpeed;
				startSpeed = endSpeed;
			}
			break;
		}
		}
	}

	/// <summary>
	/// Sets the state for a moment inside the current segment's motion, where curAccTime is the
	/// route time at which that motion ends. For example, curAccTime 5, segment time 2 and time 4
	/// give elapsed 1 and blend 0.5.
	/// </summary>
	private void ComputePositionBetweenTwoPoint(float time)
	{
		float elapsed = curAccTime - time;
		elapsed = orbitPath.pathPoint[nextPathPointIdx].time - elapsed;
		float blend = elapsed / orbitPath.pathPoint[nextPathPointIdx].time;
		curFieldView = linear(orbitPath.pathPoint[curPathPointIdx].fieldOfView, orbitPath.pathPoint[nextPathPointIdx].fieldOfView, blend);
		curZoom = linear(orbitPath.pathPoint[curPathPointIdx].zoom, orbitPath.pathPoint[nextPathPointIdx].zoom, blend);
		if (orbitPath.lookType == LookType.LookEdit)
		{
			curRotation = Quaternion.Lerp(orbitPath.pathPoint[curPathPointIdx].rotation, orbitPath.pathPoint[nextPathPointIdx].rotation, blend);
		}
		// Distance from the segment start under constant acceleration, divided by the segment
		// length to give the curve parameter. The clamp keeps it in 0..1 when speed and time do
		// not match the length exactly.
		float distance = curSpeed * elapsed;
		distance += acceleration * 0.5f * elapsed * elapsed;
		curPercent = distance / orbitPath.pathPoint[nextPathPointIdx].length;
		curPercent = Mathf.Clamp(curPercent, 0f, 1f);
		curPosition = Common.Interp(suppliedPath, curPercent);
		if (orbitPath.lookType == LookType.LookAsTarget || orbitPath.lookType == LookType.Fixed)
		{
			suppliedPosition = Common.Interp(suppliedPathAsTarget, curPercent);
		}
	}

	/// <summary>
	/// Maps a fraction of allTime to a route state. It first tries the segment cached in
	/// curAccTime, curStopTime and the two indices, and rescans from the first segment only when
	/// the time lies past that segment's stop.
	/// </summary>
	private void ComputePositionFromPercent(float fPercent)
	{
		int pointCount = orbitPath.pathPoint.Length;
		// At exactly 1 the state snaps to the last point, but the method still goes on to evaluate
		// routeTime like any other value.
		if (fPercent == 1f)
		{
			int lastIdx = pointCount - 1;
			curFieldView = orbitPath.pathPoint[lastIdx].fieldOfView;
			curZoom = orbitPath.pathPoint[lastIdx].zoom;
			curRotation = orbitPath.pathPoint[lastIdx].rotation;
			curPosition = orbitPath.pathPoint[lastIdx].position;
		}
		float routeTime = fPercent * allTime;
		// Only upper bounds are tested, so any routeTime at or before curAccTime, even one earlier
		// than the cached segment's start, is handled as inside that segment.
		if (routeTime <= curAccTime)
		{
			ComputePositionBetweenTwoPoint(routeTime);
			return;
		}
		if (routeTime <= curAccTime + curStopTime)
		{
			curFieldView = orbitPath.pathPoint[nextPathPointIdx].fieldOfView;
			curZoom = orbitPath.pathPoint[nextPathPointIdx].zoom;
			curRotation = orbitPath.pathPoint[nextPathPointIdx].rotation;
			curPosition = orbitPath.pathPoint[nextPathPointIdx].position;
			return;
		}
		curAccTime = 0f;
		curStopTime = 0f;
		for (int i = 1; i < pointCount; i++)
		{
			// curStopTime still holds the previous point's stop here, so curAccTime becomes the
			// end of travel on segment i. Times 2 and 3 with a stop of 1 at point 1 give 2 and
			// then 6, and a routeTime of 2.5 falls in the stop at point 1.
			curAccTime += orbitPath.pathPoint[i].time + curStopTime;
			curStopTime = orbitPath.pathPoint[i].stopTime;
			curPathPointIdx = i - 1;
			nextPathPointIdx = i;
			if (routeTime <= curAccTime)
			{
				acceleration = orbitPath.pathPoint[curPathPointIdx].acceleration;
				curSpeed = orbitPath.pathPoint[curPathPointIdx].startSpeed;
				acceleration = orbitPath.pathPoint[curPathPointIdx].acceleration;
				suppliedPath[1] = orbitPath.pathPoint[curPathPointIdx].position;
				suppliedPath[2] = orbitPath.pathPoint[nextPathPointIdx].position;
				if (curPathPointIdx == 0)
				{
					suppliedPath[0] = suppliedPath[1] + (suppliedPath[1] - suppliedPath[2]);
				}
				else
				{
					suppliedPath[0] = orbitPath.pathPoint[curPathPointIdx - 1].position;
				}
				if (nextPathPointIdx == pointCount - 1)
				{
					suppliedPath[3] = suppliedPath[2] + (suppliedPath[2] - suppliedPath[1]);
				}
				else
				{
					suppliedPath[3] = orbitPath.pathPoint[nextPathPointIdx + 1].position;
				}
				// LookAsTarget builds a second curve from each point pushed along its own forward
				// by its zoom, with ends mirrored as on the main curve.
				if (orbitPath.lookType == LookType.LookAsTarget)
				{
					Vector3 fForward = Common.GetForwardFromQuaternion(orbitPath.pathPoint[curPathPointIdx].rotation);
					suppliedPathAsTarget[1] = orbitPath.pathPoint[curPathPointIdx].position + fForward * orbitPath.pathPoint[curPathPointIdx].zoom;
					fForward = Common.GetForwardFromQuaternion(orbitPath.pathPoint[nextPathPointIdx].rotation);
					suppliedPathAsTarget[2] = orbitPath.pathPoint[nextPathPointIdx].position + fForward * orbitPath.pathPoint[nextPathPointIdx].zoom;
					if (curPathPointIdx == 0)
					{
						suppliedPathAsTarget[0] = suppliedPathAsTarget[1] + (suppliedPathAsTarget[1] - suppliedPathAsTarget[2]);
					}
					else
					{
						fForward = Common.GetForwardFromQuaternion(orbitPath.pathPoint[curPathPointIdx - 1].rotation);
						suppliedPathAsTarget[0] = orbitPath.pathPoint[curPathPointIdx - 1].position + fForward * orbitPath.pathPoint[curPathPointIdx - 1].zoom;
					}
					if (nextPathPointIdx == pointCount - 1)
					{
						suppliedPathAsTarget[3] = suppliedPathAsTarget[2] + (suppliedPathAsTarget[2] - suppliedPathAsTarget[1]);
					}
					else
					{
						fForward = Common.GetForwardFromQuaternion(orbitPath.pathPoint[nextPathPointIdx + 1].rotation);
						suppliedPathAsTarget[3] = orbitPath.pathPoint[nextPathPointIdx + 1].position + fForward * orbitPath.pathPoint[nextPathPointIdx + 1].zoom;
					}
				}
				else if (orbitPath.lookType == LookType.Fixed)
				{
					// Fixed pulls each point toward the object by its zoom: with the object at the
					// origin, a point at (10,0,0) and zoom 4 gives (6,0,0).
					Vector3 pointDirection = (orbitPath.pathPoint[curPathPointIdx].position - PathGameObj.transform.position).normalized;
					suppliedPathAsTarget[1] = orbitPath.pathPoint[curPathPointIdx].position - pointDirection * orbitPath.pathPoint[curPathPointIdx].zoom;
					pointDirection = (orbitPath.pathPoint[nextPathPointIdx].position - PathGameObj.transform.position).normalized;
					suppliedPathAsTarget[2] = orbitPath.pathPoint[nextPathPointIdx].position - pointDirection * orbitPath.pathPoint[nextPathPointIdx].zoom;
					if (curPathPointIdx == 0)
					{
						suppliedPathAsTarget[0] = suppliedPathAsTarget[1] + (suppliedPathAsTarget[1] - suppliedPathAsTarget[2]);
					}
					else
					{
						pointDirection = (orbitPath.pathPoint[curPathPointIdx - 1].position - PathGameObj.transform.position).normalized;
						suppliedPathAsTarget[0] = orbitPath.pathPoint[curPathPointIdx - 1].position - pointDirection * orbitPath.pathPoint[curPathPointIdx - 1].zoom;
					}
					if (nextPathPointIdx == pointCount - 1)
					{
						suppliedPathAsTarget[3] = suppliedPathAsTarget[2] + (suppliedPathAsTarget[2] - suppliedPathAsTarget[1]);
					}
					else
					{
						pointDirection = (orbitPath.pathPoint[nextPathPointIdx + 1].position - PathGameObj.transform.position).normalized;
						suppliedPathAsTarget[3] = orbitPath.pathPoint[nextPathPointIdx + 1].position - pointDirection * orbitPath.pathPoint[nextPathPointIdx + 1].zoom;
					}
				}
				ComputePositionBetweenTwoPoint(routeTime);
				break;
			}
			if (routeTime <= curAccTime + curStopTime)
			{
				curFieldView = orbitPath.pathPoint[nextPathPointIdx].fieldOfView;
				curZoom = orbitPath.pathPoint[nextPathPointIdx].zoom;
				curRotation = orbitPath.pathPoint[nextPathPointIdx].rotation;
				curPosition = orbitPath.pathPoint[nextPathPointIdx].position;
				break;
			}
		}
	}

	public override void LoadPath(string pathName)
	{
		// Replaces orbitPath entirely with the data read from "Path/" plus the name through an
		// asset bundle, then sets runningState to Load; nothing is recomputed here.
		orbitPath = (OrbitPath)XMLHelper.DeSerializerObjectFromAssert("Path/" + pathName, typeof(OrbitPath), LoadDataType.AssetBundleType);
		runningState = RunningState.Load;
	}

	public override void SavePath()
	{
		// Writes orbitPath as XML to pathDirectory plus pathName plus suffix, so orbitPath must be
		// set.
		XMLHelper.SerializerObject(pathDirectory + orbitPath.pathName + suffix, orbitPath);
	}

	public override void SetTarget(Transform target)
	{
		base.SetTarget(target);
		// Only the target's current position is kept in orbitPath, which must already be set.
		orbitPath.lookTarget = target.position;
	}
}
