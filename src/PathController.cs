using UnityEngine;

/// <summary>
/// Base of the camera paths. LoadPath reads the data, Reset takes the camera's start pose, Play(true)
/// builds the path and starts it, and each UpdateLogic advances curPercent by the elapsed time over
/// allTime until OnComplete sets Finish.
/// </summary>
public class PathController
{
    public enum RunningState
    {
        UnLoad = 1,
        Ready = 2,
        Load = 4,
        Running = 8,
        Finish = 16
    }

    public RunningState runningState = RunningState.UnLoad;
    public RunningState aRunningState = RunningState.Ready;

    public GameObject PathGameObj;
    public Camera camera;
    public Transform lookTarget;

    public float allTime;
    public float pathLength;
    public float curPercent;
    public float curSpeed;
    public float acceleration;
    public float curAccTime;
    public float curStopTime;
    public float curFieldView;
    public float curZoom;
    public float lookAhead = 0.05f;
    public int curPathPointIdx;
    public int nextPathPointIdx;
    public WrapMode loopType;
    public int loopCount;

    public Vector3 curPosition;
    public Quaternion curRotation = Quaternion.identity;
    public Vector3 InitPosition;
    public Quaternion InitRotation = Quaternion.identity;
    public float InitFieldView = 60.0f;
    public float InitZoom;

    private float mPassTime;
    private int mLoopTimes;

    public static string pathDirectory
    {
        get { return Application.dataPath + "/Resources/Path/"; }
    }

    public float AllTime
    {
        get { return allTime; }
    }

    public virtual void LoadPath(string pathName)
    {
    }

    public virtual void SavePath()
    {
    }

    public virtual void SetTarget(Transform target)
    {
        lookTarget = target;
    }

    public void Reset(Camera cam)
    {
        camera = cam;
        if (cam != null)
        {
            InitPosition = cam.transform.position;
            InitRotation = cam.transform.rotation;
            InitFieldView = cam.fieldOfView;
        }
        curFieldView = InitFieldView;
        curZoom = InitZoom;
    }

    /// <summary>
    /// Play(false) only marks the path as waiting; Play(true) takes the start pose from PathGameObj
    /// and starts from the beginning.
    /// </summary>
    public void Play(bool bPlay)
    {
        if (!bPlay)
        {
            aRunningState = RunningState.Ready;
            return;
        }
        if (PathGameObj != null)
        {
            InitPosition = PathGameObj.transform.position;
            InitRotation = PathGameObj.transform.rotation;
        }
        mPassTime = 0.0f;
        mLoopTimes = 0;
        curPercent = 0.0f;
        curAccTime = 0.0f;
        curStopTime = 0.0f;
        OnStart();
        aRunningState = RunningState.Running;
    }

    public void UpdateLogic()
    {
        if (aRunningState != RunningState.Running)
        {
            return;
        }
        mPassTime += Time.deltaTime;
        curPercent = allTime > 0.0f ? Mathf.Clamp01(mPassTime / allTime) : 1.0f;
        bool bEnd = curPercent >= 1.0f;
        OnUpdate();
        if (bEnd)
        {
            OnComplete();
        }
    }

    public void ClearData()
    {
        aRunningState = RunningState.Finish;
        runningState = RunningState.UnLoad;
        PathGameObj = null;
        camera = null;
        lookTarget = null;
    }

    public float linear(float start, float end, float value)
    {
        return start + (end - start) * value;
    }

    protected virtual void OnStart()
    {
    }

    protected virtual void OnUpdate()
    {
    }

    /// <summary>
    /// A Loop path plays loopCount times in all; any other path finishes after one play.
    /// </summary>
    protected virtual void OnComplete()
    {
        if (loopType == WrapMode.Loop && ++mLoopTimes < loopCount)
        {
            mPassTime = 0.0f;
            curAccTime = 0.0f;
            curStopTime = 0.0f;
            return;
        }
        aRunningState = RunningState.Finish;
    }

    protected static void DestroyImmediate(Object obj)
    {
        Object.DestroyImmediate(obj);
    }
}
