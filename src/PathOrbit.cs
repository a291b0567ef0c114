using System.Xml.Serialization;
using UnityEngine;
/// <summary>
/// Drives PathGameObj along a spline through orbitPath.pathPoint. Per segment it blends zoom and
/// field of view, and for LookEdit also rotation, then holds at each point for its stop time.
/// </summary>
public class PathOrbit : PathController
{
	/// <summary>
	/// One point placed in the scene. time is the seconds spent on the segment that ends here;
	/// stopTime is the pause after arriving.
	/// </summary>
	[System.Serializable]
	public class PathPointArt
	{
		public Transform transform;

		public float stopTime;

		public float time = 1.0f;

		public float zoom = 5.0f;

		public float fieldOfView = 60.0f;
	}

	public OrbitPath orbitPath;

	public PathPointArt[] path;

	/// <summary>
	/// Control points of the current segment in the order previous, start, end, next. The buffer is
	/// reused, so it holds whichever segment was last selected.
	/// </summary>
	private Vector3[] suppliedPath = new Vector3[4];

	/// <summary>
	/// The same four-point layout, for the object's own curve in LookAsTarget and Fixed modes.
	/// </summary>
	private Vector3[] suppliedPathAsTarget = new Vector3[4];

	private Vector3 suppliedPosition;

	private static string suffix = "_orbit.xml";

	protected override void OnStart()
	{
		if (!(orbitPath == null))
		{
			GeneratePath();
			// Only a route built from scene transforms is written out here.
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
			ComputePositionFromPercent(curPercent);
			if (camera != null)
			{
				camera.fieldOfView = curFieldView;
			}
			// These three modes take their position from suppliedPosition or keep the object
			// still, so curPosition is only the point they look at.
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
				// curPercent is the parameter within the current segment, so lookAhead is a
				// fraction of that segment and the look point stops at the segment's end point.
				Vector3 vector = Common.Interp(suppliedPath, Mathf.Clamp(curPercent + lookAhead, 0f, 1f));
				PathGameObj.transform.LookAt(vector, Vector3.up);
				break;
			}
			case LookType.LookEdit:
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
			// The object never moves in this mode; it only turns to follow the route point.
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

	private void DrawSplinePath(Color color)
	{
		if (!(orbitPath != null) || orbitPath.pathPoint == null || orbitPath.pathPoint.Length <= 1)
		{
			return;
		}
		Gizmos.color = Color.white;
		int num = orbitPath.pathPoint.Length;
		int num2 = 20;
		Vector3[] array = new Vector3[4];
		for (int i = 1; i < num; i++)
		{
			int num3 = i - 1;
			int num4 = i;
			array[1] = orbitPath.pathPoint[num3].position;
			array[2] = orbitPath.pathPoint[num4].position;
			if (num3 == 0)
			{
				array[0] = array[1] + (array[1] - array[2]);
			}
			else
			{
				array[0] = orbitPath.pathPoint[num3 - 1].position;
			}
			if (num4 == num - 1)
			{
				array[3] = array[2] + (array[2] - array[1]);
			}
			else
			{
				array[3] = orbitPath.pathPoint[num4 + 1].position;
			}
			Vector3 vector = Common.Interp(array, 0f);
			for (int j = 1; j <= num2; j++)
			{
				float fPercent = (float)j / (float)num2;
				Vector3 vector2 = Common.Interp(array, fPercent);
				Gizmos.DrawLine(vector, vector2);
				vector = vector2;
			}
		}
		Vector3[] array2 = new Vector3[num + 2];
		for (int k = 0; k < num; k++)
		{
			array2[k + 1] = orbitPath.pathPoint[k].position;
		}
		array2[0] = array2[1] + (array2[1] - array2[2]);
		array2[num + 1] = array2[num] + (array2[num] - array2[num - 1]);
		if (array2[1] == array2[num - 2])
		{
			array2[0] = array2[num - 3];
			array2[num - 1] = array2[2];
		}
		Common.DrawPath(array2, color);
	}

	private void OnDrawGizmos()
	{
		if (orbitPath != null && orbitPath.pathPoint != null && orbitPath.pathPoint.Length > 1)
		{
			int num = orbitPath.pathPoint.Length;
			// Twenty samples per point across the whole route for the look rays.
			int num2 = num * 20;
			Vector3[] array = new Vector3[num + 2];
			for (int i = 0; i < num; i++)
			{
				array[i + 1] = orbitPath.pathPoint[i].position;
			}
			// Mirrored phantom ends let the curve pass through the first and last points.
			array[0] = array[1] + (array[1] - array[2]);
			array[num + 1] = array[num] + (array[num] - array[num - 1]);
			if (array[1] == array[num - 2])
			{
				array[0] = array[num - 3];
				array[num - 1] = array[2];
			}
			switch (orbitPath.lookType)
			{
			case LookType.LookTarget:
			{
				Common.DrawPath(array, Color.white);
				for (int l = 0; l <= num2; l++)
				{
					float t2 = (float)l / (float)num2;
					Vector3 vector = Common.Interp(array, t2);
					Gizmos.DrawLine(vector, orbitPath.lookTarget);
				}
				break;
			}
			case LookType.LookAlongPath:
			{
				Common.DrawPath(array, Color.white);
				for (int j = 0; j <= num2; j++)
				{
					float t3 = (float)j / (float)num2;
					Vector3 vector2 = Common.Interp(array, t3);
					Vector3 vector3 = Common.Interp(array, Mathf.Clamp(t3 + lookAhead, 0f, 1f));
					Vector3 normalized = (vector3 - vector2).normalized;
					vector3 = vector2 + normalized * 2f;
					Gizmos.DrawLine(vector2, vector3);
				}
				break;
			}
			case LookType.LookEdit:
			{
				Common.DrawPath(array, Color.white);
				Vector3[] array3 = new Vector3[4];
				for (int n = 1; n < num; n++)
				{
					int num4 = n - 1;
					int num5 = n;
					array3[1] = orbitPath.pathPoint[num4].position;
					array3[2] = orbitPath.pathPoint[num5].position;
					if (num4 == 0)
					{
						array3[0] = array3[1] + (array3[1] - array3[2]);
					}
					else
					{
						array3[0] = orbitPath.pathPoint[num4 - 1].position;
					}
					if (num5 == num - 1)
					{
						array3[3] = array3[2] + (array3[2] - array3[1]);
					}
					else
					{
						array3[3] = orbitPath.pathPoint[num5 + 1].position;
					}
					int num6 = 20;
					for (int num7 = 1; num7 <= num6; num7++)
					{
						float percent = (float)num7 / (float)num6;
						Vector3 fPos = Common.Interp(array3, percent);
						Quaternion quaternion = Quaternion.Lerp(orbitPath.pathPoint[n - 1].rotation, orbitPath.pathPoint[n].rotation, percent);
						// Forward is read by writing the object's rotation, so drawing leaves the
						// last sampled rotation on PathGameObj.
						PathGameObj.transform.rotation = quaternion;
						Vector3 fForward = PathGameObj.transform.forward;
						Vector3 vector4 = fPos + fForward * 2f;
						Gizmos.DrawLine(fPos, vector4);
					}
				}
				break;
			}
			case LookType.LookAsTarget:
			{
				Common.DrawPath(array, Color.yellow);
				Gizmos.color = Color.white;
				Vector3[] array2 = new Vector3[4];
				Vector3[] array4 = new Vector3[4];
				for (int k = 1; k < num; k++)
				{
					int num8 = k - 1;
					int num9 = k;
					array2[1] = orbitPath.pathPoint[num8].position;
					array2[2] = orbitPath.pathPoint[num9].position;
					if (num8 == 0)
					{
						array2[0] = array2[1] + (array2[1] - array2[2]);
					}
					else
					{
						array2[0] = orbitPath.pathPoint[num8 - 1].position;
					}
					if (num9 == num - 1)
					{
						array2[3] = array2[2] + (array2[2] - array2[1]);
					}
					else
					{
						array2[3] = orbitPath.pathPoint[num9 + 1].position;
					}
					// Curve of points pushed along each point's forward by its zoom, matching the
					// runtime LookAsTarget curve.
					PathGameObj.transform.rotation = orbitPath.pathPoint[num8].rotation;
					Vector3 fForward2 = PathGameObj.transform.forward;
					array4[1] = orbitPath.pathPoint[num8].position + fForward2 * orbitPath.pathPoint[num8].zoom;
					PathGameObj.transform.rotation = orbitPath.pathPoint[num9].rotation;
					fForward2 = PathGameObj.transform.forward;
					array4[2] = orbitPath.pathPoint[num9].position + fForward2 * orbitPath.pathPoint[num9].zoom;
					if (num8 == 0)
					{
						array4[0] = array4[1] + (array4[1] - array4[2]);
					}
					else
					{
						PathGameObj.transform.rotation = orbitPath.pathPoint[num8 - 1].rotation;
						fForward2 = PathGameObj.transform.forward;
						array4[0] = orbitPath.pathPoint[num8 - 1].position + fForward2 * orbitPath.pathPoint[num8 - 1].zoom;
					}
					if (num9 == num - 1)
					{
						array4[3] = array4[2] + (array4[2] - array4[1]);
					}
					else
					{
						PathGameObj.transform.rotation = orbitPath.pathPoint[num9 + 1].rotation;
						fForward2 = PathGameObj.transform.forward;
						array4[3] = orbitPath.pathPoint[num9 + 1].position + fForward2 * orbitPath.pathPoint[num9 + 1].zoom;
					}
					int num10 = 20;
					for (int num11 = 1; num11 <= num10; num11++)
					{
						float t = (float)num11 / (float)num10;
						Vector3 from = Common.Interp(array2, t);
						Vector3 vector5 = Common.Interp(array4, t);
						Gizmos.DrawLine(from, vector5);
					}
				}
				break;
			}
			default:
				Common.DrawPath(array, Color.white);
				break;
			}
		}
	}

	/// <summary>
	/// Destroys the scene objects of all authored points; entries in path then refer to destroyed
	/// objects.
	/// </summary>
	private void CleanUp()
	{
		for (int i = 0; i < path.Length; i++)
		{
			Transform transform = path[i].transform;
			Object.DestroyImmediate(transform.gameObject);
		}
	}

	private void GeneratePath()
	{
		if (!(orbitPath == null))
		{
			// The UnLoad state rebuilds pathPoint from the authored transforms; a Ready route only
			// refreshes its start point.
			if ((runningState & RunningState.UnLoad) != 0)
			{
				if (path.Length < 1)
				{
					return;
				}
				if (orbitPath.lookType == LookType.LookTarget)
				{
					// Stores a snapshot of the position; later moves of the target are not
					// followed until the route is built again.
					orbitPath.lookTarget = lookTarget.position;
				}
				// num minus two is the number of leading points before the authored ones: 3 adds
				// one for the starting pose, 2 adds none. Example: 4 authored points with num 3
				// give 5 path points, with the authored ones at 1 to 4.
				int num;
				if (orbitPath.moveToPath)
				{
					if (orbitPath.lookType == LookType.LookAsTarget || orbitPath.lookType == LookType.Fixed || orbitPath.lookType == LookType.FixedFromOnePos)
					{
						num = 2;
					}
					else
					{
						num = 3;
						if (camera != null)
						{
							InitFieldView = camera.fieldOfView;
							// Start zoom falls back to 10 without a look target; otherwise it is
							// the current distance to that target.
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
					num = 2;
				}
				int num2 = path.Length + num;
				orbitPath.pathPoint = new OrbitPath.PathPoint[num2 - 2];
				if (orbitPath.moveToPath)
				{
					orbitPath.pathPoint[0] = new OrbitPath.PathPoint();
					orbitPath.pathPoint[0].position = InitPosition;
					orbitPath.pathPoint[0].rotation = InitRotation;
					orbitPath.pathPoint[0].time = 0f;
					orbitPath.pathPoint[0].startSpeed = orbitPath.startSpeed;
					orbitPath.pathPoint[0].acceleration = 0f;
					orbitPath.pathPoint[0].stopTime = 0f;
					orbitPath.pathPoint[0].zoom = InitZoom;
					orbitPath.pathPoint[0].fieldOfView = InitFieldView;
				}
				for (int i = 0; i < path.Length; i++)
				{
					orbitPath.pathPoint[i + num - 2] = new OrbitPath.PathPoint();
					orbitPath.pathPoint[i + num - 2].position = path[i].transform.position;
					orbitPath.pathPoint[i + num - 2].rotation = path[i].transform.rotation;
					orbitPath.pathPoint[i + num - 2].time = path[i].time;
					orbitPath.pathPoint[i + num - 2].startSpeed = 0f;
					orbitPath.pathPoint[i + num - 2].acceleration = 0f;
					orbitPath.pathPoint[i + num - 2].stopTime = path[i].stopTime;
					orbitPath.pathPoint[i + num - 2].zoom = path[i].zoom;
					orbitPath.pathPoint[i + num - 2].fieldOfView = path[i].fieldOfView;
				}
				// ReComputeCurve loads the start speed that the acceleration mode of ReComputeTime
				// starts from, so this order matters.
				ReComputeCurve();
				ReComputeTime();
			}
			else if (runningState >= RunningState.Ready)
			{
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
					// This overwrites index 0, so a loaded route with moveToPath must already hold
					// its start point there.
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
			// Totals are copied back so SavePath writes them and ReComputeCurve can read them
			// after a load.
			orbitPath.pathLength = pathLength;
			orbitPath.allTime = allTime;
		}
	}

	/// <summary>
	/// Restores cached totals and loop settings; ReComputeTime may then replace allTime, pathLength
	/// and curSpeed.
	/// </summary>
	private void ReComputeCurve()
	{
		allTime = orbitPath.allTime;
		pathLength = orbitPath.pathLength;
		curSpeed = orbitPath.startSpeed;
		loopType = orbitPath.loopType;
		loopCount = orbitPath.loopCount;
	}

	private void ReComputeTime()
	{
		pathLength = 0f;
		allTime = 0f;
		int num = orbitPath.pathPoint.Length;
		switch (orbitPath.motionType)
		{
		case MotionType.Uniform:
		{
			for (int j = 1; j < num; j++)
			{
				suppliedPath[1] = orbitPath.pathPoint[j - 1].position;
				suppliedPath[2] = orbitPath.pathPoint[j].position;
				// Each segment length is measured with mirrored ends rather than its real
				// neighbours.
				suppliedPath[0] = suppliedPath[1] + (suppliedPath[1] - suppliedPath[2]);
				suppliedPath[3] = suppliedPath[2] + (suppliedPath[2] - suppliedPath[1]);
				allTime += orbitPath.pathPoint[j].time;
				orbitPath.pathPoint[j].length = Common.PathLength(suppliedPath);
				pathLength += orbitPath.pathPoint[j].length;
			}
			// One speed for the whole route, ignoring stops. Lengths 10 and 30 with times 2 and 2
			// give speed 10 and new times 1 and 3. The total segment time must be above zero. Stop
			// times join allTime only after this.
			curSpeed = pathLength / allTime;
			for (int k = 1; k < num; k++)
			{
				orbitPath.pathPoint[k].time = orbitPath.pathPoint[k].length / curSpeed;
				orbitPath.pathPoint[k - 1].startSpeed = curSpeed;
				allTime += orbitPath.pathPoint[k].stopTime;
			}
			break;
		}
		case MotionType.SegmentUniform:
		{
			for (int l = 1; l < num; l++)
			{
				allTime += orbitPath.pathPoint[l].time;
				allTime += orbitPath.pathPoint[l].stopTime;
				suppliedPath[1] = orbitPath.pathPoint[l - 1].position;
				suppliedPath[2] = orbitPath.pathPoint[l].position;
				suppliedPath[0] = suppliedPath[1] + (suppliedPath[1] - suppliedPath[2]);
				suppliedPath[3] = suppliedPath[2] + (suppliedPath[2] - suppliedPath[1]);
				orbitPath.pathPoint[l].length = Common.PathLength(suppliedPath);
				// Each segment keeps its authored time; its speed is stored on the point where the
				// segment starts.
				orbitPath.pathPoint[l - 1].startSpeed = orbitPath.pathPoint[l].length / orbitPath.pathPoint[l].time;
				pathLength += orbitPath.pathPoint[l].length;
			}
			break;
		}
		case MotionType.Acceleration:
		{
			float num2 = curSpeed;
			float num3 = 0f;
			for (int i = 1; i < num; i++)
			{
				allTime += orbitPath.pathPoint[i].time;
				allTime += orbitPath.pathPoint[i].stopTime;
				suppliedPath[1] = orbitPath.pathPoint[i - 1].position;
				suppliedPath[2] = orbitPath.pathPoint[i].position;
				suppliedPath[0] = suppliedPath[1] + (suppliedPath[1] - suppliedPath[2]);
				suppliedPath[3] = suppliedPath[2] + (suppliedPath[2] - suppliedPath[1]);
				orbitPath.pathPoint[i].length = Common.PathLength(suppliedPath);
				pathLength += orbitPath.pathPoint[i].length;
				// Constant acceleration over the segment: L = (v0 + v1) / 2 * t, so v1 = 2L / t -
				// v0 and a = (v1 - v0) / t. Example: v0 2, L 10, t 2 give v1 8 and a 3. The end
				// speed becomes the next segment's start speed.
				num3 = 2f * orbitPath.pathPoint[i].length / orbitPath.pathPoint[i].time - num2;
				orbitPath.pathPoint[i - 1].acceleration = (num3 - num2) / orbitPath.pathPoint[i].time;
				orbitPath.pathPoint[i].startSpeed = num3;
				num2 = num3;
			}
			break;
		}
		}
	}

	private void ComputePositionBetweenTwoPoint(float time)
	{
		// curAccTime is the segment's end time, so this gives the time elapsed inside it. Example:
		// end 5, segment time 2 and time 4 give elapsed 1 and blend 0.5.
		float num = curAccTime - time;
		num = orbitPath.pathPoint[nextPathPointIdx].time - num;
		float num2 = num / orbitPath.pathPoint[nextPathPointIdx].time;
		curFieldView = linear(orbitPath.pathPoint[curPathPointIdx].fieldOfView, orbitPath.pathPoint[nextPathPointIdx].fieldOfView, num2);
		curZoom = linear(orbitPath.pathPoint[curPathPointIdx].zoom, orbitPath.pathPoint[nextPathPointIdx].zoom, num2);
		if (orbitPath.lookType == LookType.LookEdit)
		{
			curRotation = Quaternion.Lerp(orbitPath.pathPoint[curPathPointIdx].rotation, orbitPath.pathPoint[nextPathPointIdx].rotation, num2);
		}
		// Distance covered is v t + a t² / 2. Dividing it by the segment length gives the curve
		// parameter, so distance maps linearly onto the spline parameter.
		float num3 = curSpeed * num;
		num3 += acceleration * 0.5f * num * num;
		curPercent = num3 / orbitPath.pathPoint[nextPathPointIdx].length;
		curPercent = Mathf.Clamp(curPercent, 0f, 1f);
		// Requires suppliedPath to hold this segment's control points, which are set when the
		// segment is selected.
		curPosition = Common.Interp(suppliedPath, curPercent);
		if (orbitPath.lookType == LookType.LookAsTarget || orbitPath.lookType == LookType.Fixed)
		{
			suppliedPosition = Common.Interp(suppliedPathAsTarget, curPercent);
		}
	}

	private void ComputePositionFromPercent(float fPercent)
	{
		int num = orbitPath.pathPoint.Length;
		if (fPercent == 1f)
		{
			int num2 = num - 1;
			curFieldView = orbitPath.pathPoint[num2].fieldOfView;
			curZoom = orbitPath.pathPoint[num2].zoom;
			curRotation = orbitPath.pathPoint[num2].rotation;
			curPosition = orbitPath.pathPoint[num2].position;
		}
		// Absolute route time, with stops included.
		float num3 = fPercent * allTime;
		// Only the cached segment's end time is tested, so this relies on the percent not moving
		// back before that segment's start.
		if (num3 <= curAccTime)
		{
			ComputePositionBetweenTwoPoint(num3);
			return;
		}
		// During the stop after a point, every value holds at that point.
		if (num3 <= curAccTime + curStopTime)
		{
			curFieldView = orbitPath.pathPoint[nextPathPointIdx].fieldOfView;
			curZoom = orbitPath.pathPoint[nextPathPointIdx].zoom;
			curRotation = orbitPath.pathPoint[nextPathPointIdx].rotation;
			curPosition = orbitPath.pathPoint[nextPathPointIdx].position;
			return;
		}
		// Rescans from the first segment to find the one containing this time.
		curAccTime = 0f;
		curStopTime = 0f;
		for (int i = 1; i < num; i++)
		{
			// The previous point's stop is added before this segment's time. Times 2 and 3 with
			// stops 1 and 0 end segment one at 2, hold until 3, and end segment two at 6.
			curAccTime += orbitPath.pathPoint[i].time + curStopTime;
			curStopTime = orbitPath.pathPoint[i].stopTime;
			curPathPointIdx = i - 1;
			nextPathPointIdx = i;
			if (num3 <= curAccTime)
			{
				acceleration = orbitPath.pathPoint[curPathPointIdx].acceleration;
				curSpeed = orbitPath.pathPoint[curPathPointIdx].startSpeed;
				acceleration = orbitPath.pathPoint[curPathPointIdx].acceleration;
				suppliedPath[1] = orbitPath.pathPoint[curPathPointIdx].position;
				suppliedPath[2] = orbitPath.pathPoint[nextPathPointIdx].position;
				// Neighbours missing at the route ends are mirrored through the endpoint.
				if (curPathPointIdx == 0)
				{
					suppliedPath[0] = suppliedPath[1] + (suppliedPath[1] - suppliedPath[2]);
				}
				else
				{
					suppliedPath[0] = orbitPath.pathPoint[curPathPointIdx - 1].position;
				}
				if (nextPathPointIdx == num - 1)
				{
					suppliedPath[3] = suppliedPath[2] + (suppliedPath[2] - suppliedPath[1]);
				}
				else
				{
					suppliedPath[3] = orbitPath.pathPoint[nextPathPointIdx + 1].position;
				}
				if (orbitPath.lookType == LookType.LookAsTarget)
				{
					// Each point is pushed along its own forward by its zoom. OnUpdate places the
					// object on this curve and aims it at the route point.
					Vector3 forwardFromQuaternion = Common.GetForwardFromQuaternion(orbitPath.pathPoint[curPathPointIdx].rotation);
					suppliedPathAsTarget[1] = orbitPath.pathPoint[curPathPointIdx].position + forwardFromQuaternion * orbitPath.pathPoint[curPathPointIdx].zoom;
					forwardFromQuaternion = Common.GetForwardFromQuaternion(orbitPath.pathPoint[nextPathPointIdx].rotation);
					suppliedPathAsTarget[2] = orbitPath.pathPoint[nextPathPointIdx].position + forwardFromQuaternion * orbitPath.pathPoint[nextPathPointIdx].zoom;
					if (curPathPointIdx == 0)
					{
						suppliedPathAsTarget[0] = suppliedPathAsTarget[1] + (suppliedPathAsTarget[1] - suppliedPathAsTarget[2]);
					}
					else
					{
						forwardFromQuaternion = Common.GetForwardFromQuaternion(orbitPath.pathPoint[curPathPointIdx - 1].rotation);
						suppliedPathAsTarget[0] = orbitPath.pathPoint[curPathPointIdx - 1].position + forwardFromQuaternion * orbitPath.pathPoint[curPathPointIdx - 1].zoom;
					}
					if (nextPathPointIdx == num - 1)
					{
						suppliedPathAsTarget[3] = suppliedPathAsTarget[2] + (suppliedPathAsTarget[2] - suppliedPathAsTarget[1]);
					}
					else
					{
						forwardFromQuaternion = Common.GetForwardFromQuaternion(orbitPath.pathPoint[nextPathPointIdx + 1].rotation);
						suppliedPathAsTarget[3] = orbitPath.pathPoint[nextPathPointIdx + 1].position + forwardFromQuaternion * orbitPath.pathPoint[nextPathPointIdx + 1].zoom;
					}
				}
				else if (orbitPath.lookType == LookType.Fixed)
				{
					// Each point is pulled back by its zoom toward the object's current position,
					// which is read only when a segment is selected.
					Vector3 normalized = (orbitPath.pathPoint[curPathPointIdx].position - PathGameObj.transform.position).normalized;
					suppliedPathAsTarget[1] = orbitPath.pathPoint[curPathPointIdx].position - normalized * orbitPath.pathPoint[curPathPointIdx].zoom;
					normalized = (orbitPath.pathPoint[nextPathPointIdx].position - PathGameObj.transform.position).normalized;
					suppliedPathAsTarget[2] = orbitPath.pathPoint[nextPathPointIdx].position - normalized * orbitPath.pathPoint[nextPathPointIdx].zoom;
					if (curPathPointIdx == 0)
					{
						suppliedPathAsTarget[0] = suppliedPathAsTarget[1] + (suppliedPathAsTarget[1] - suppliedPathAsTarget[2]);
					}
					else
					{
						normalized = (orbitPath.pathPoint[curPathPointIdx - 1].position - PathGameObj.transform.position).normalized;
						suppliedPathAsTarget[0] = orbitPath.pathPoint[curPathPointIdx - 1].position - normalized * orbitPath.pathPoint[curPathPointIdx - 1].zoom;
					}
					if (nextPathPointIdx == num - 1)
					{
						suppliedPathAsTarget[3] = suppliedPathAsTarget[2] + (suppliedPathAsTarget[2] - suppliedPathAsTarget[1]);
					}
					else
					{
						normalized = (orbitPath.pathPoint[nextPathPointIdx + 1].position - PathGameObj.transform.position).normalized;
						suppliedPathAsTarget[3] = orbitPath.pathPoint[nextPathPointIdx + 1].position - normalized * orbitPath.pathPoint[nextPathPointIdx + 1].zoom;
					}
				}
				ComputePositionBetweenTwoPoint(num3);
				break;
			}
			if (num3 <= curAccTime + curStopTime)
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
		orbitPath = (OrbitPath)XMLHelper.DeSerializerObjectFromAssert("Path/" + pathName, typeof(OrbitPath), LoadDataType.AssetBundleType);
		runningState = RunningState.Load;
	}

	public override void SavePath()
	{
		// The file name is pathDirectory, then the route's pathName, then _orbit.xml.
		XMLHelper.SerializerObject(pathDirectory + orbitPath.pathName + suffix, orbitPath);
	}

	public override void SetTarget(Transform target)
	{
		base.SetTarget(target);
		// Only the position at the moment of this call is kept for LookTarget aiming.
		orbitPath.lookTarget = target.position;
	}
}
