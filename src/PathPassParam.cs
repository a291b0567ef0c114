/*
 * Holds the settings for one flight between a source and a target: endpoints, curve shape, timing
 * values, and callbacks for finishing and position changes.
 */
using System;
using UnityEngine;

[Serializable]
public class PathPassParam
{
	public enum CurveMode
	{
		Line = 0,
		High = 1,
		Low = 2,
		High1 = 3,
		Alleyoop = 4
	}

	public Transform mSourcePos;

	public Transform mTargetPos;

	public ulong mSourceID;

	public ulong mTargetID;

	public CurveMode mBallFlyType;

	public float mfFlyTime = 0.9f;

	public float mfPercent = 0.5f;

	public float mfHeight = 1.5f;

	public PathPass.OnPathPlayFinish mFuncAnimFinish;

	public OnPositionChange mFuncPositionChange;
}
