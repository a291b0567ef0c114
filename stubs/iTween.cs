// Stand-in for iTween: moves, rotates and shakes a game object over time. Each tween is an iTween component added
// to the object and stepped by the player loop; a new tween of a kind replaces the one of that kind already
// running there. Hashtable arguments read: position, rotation, time, easetype.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeOutExpo
    }

    private enum Kind
    {
        Move,
        Rotate,
        ShakePosition,
        ShakeRotation
    }

    private Kind mKind;
    private Vector3 mTo;
    private Vector3 mFrom;
    private float mTime;
    private float mPassed;
    private EaseType mEase = EaseType.easeOutExpo;
    private bool mStarted;

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        Launch(target, Kind.Move, position, time, EaseType.easeOutExpo);
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        // The position must be a Vector3 here, whereas iTween also takes a Transform. Besides it
        // only time and easetype are read, so other iTween keys such as delay, islocal or the
        // callbacks are ignored.
        Launch(target, Kind.Move, (Vector3)args["position"], TimeArg(args), EaseArg(args));
    }

    public static void RotateTo(GameObject target, Vector3 rotation, float time)
    {
        Launch(target, Kind.Rotate, rotation, time, EaseType.easeOutExpo);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Rotate, (Vector3)args["rotation"], TimeArg(args), EaseArg(args));
    }

    public static void ShakePosition(GameObject target, Vector3 amount, float time)
    {
        Launch(target, Kind.ShakePosition, amount, time, EaseType.linear);
    }

    public static void ShakeRotation(GameObject target, Vector3 amount, float time)
    {
        Launch(target, Kind.ShakeRotation, amount, time, EaseType.linear);
    }

    /// <summary>One step towards the position, so that called each frame it arrives in about the given time.</summary>
    public static void MoveUpdate(GameObject target, Vector3 position, float time)
    {
        Transform t = target.transform;
        t.position = Vector3.Lerp(t.position, position, time > 0f ? Time.deltaTime / time : 1f);
    }

    public static void Stop(GameObject target)
    {
        if (target == null)
        {
            return;
        }
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.Finish(false);
        }
    }

    private static float TimeArg(Hashtable args)
    {
        return args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
    }

    private static EaseType EaseArg(Hashtable args)
    {
        // Only an EaseType value passes this cast; a name string such as "linear", which iTween
        // also accepts, throws here.
        return args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.easeOutExpo;
    }

    private static void Launch(GameObject target, Kind kind, Vector3 to, float time, EaseType ease)
    {
        foreach (iTween running in target.GetComponents<iTween>())
        {
            if (running.mKind == kind)
            {
                running.Finish(false);
            }
        }
        iTween tween = target.AddComponent<iTween>();
        tween.mKind = kind;
        tween.mTo = to;
        tween.mTime = time;
        tween.mEase = ease;
    }

    void Update()
    {
        Transform t = transform;
        if (!mStarted)
        {
            mStarted = true;
            mFrom = mKind == Kind.Move || mKind == Kind.ShakePosition ? t.position : t.eulerAngles;
        }
        mPassed += Time.deltaTime;
        float p = mTime > 0f ? Mathf.Clamp01(mPassed / mTime) : 1f;
        if (p >= 1f)
        {
            Finish(true);
            return;
        }
        float e = mEase == EaseType.linear ? p : 1f - (float)System.Math.Pow(2f, -10f * p);
        switch (mKind)
        {
            case Kind.Move:
                t.position = Vector3.Lerp(mFrom, mTo, e);
                break;
            case Kind.Rotate:
                t.eulerAngles = new Vector3(Mathf.LerpAngle(mFrom.x, mTo.x, e), Mathf.LerpAngle(mFrom.y, mTo.y, e), Mathf.LerpAngle(mFrom.z, mTo.z, e));
                break;
            case Kind.ShakePosition:
                t.position = mFrom + Vector3.Scale(mTo, RandomSigned()) * (1f - p);
                break;
            case Kind.ShakeRotation:
                t.eulerAngles = mFrom + Vector3.Scale(mTo, RandomSigned()) * (1f - p);
                break;
        }
    }

    private static Vector3 RandomSigned()
    {
        return new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f));
    }

    /// <summary>Ends the tween; when it completes, the object is put at its end pose (a shake returns to its start).</summary>
    private void Finish(bool complete)
    {
        if (complete && mStarted)
        {
            Transform t = transform;
            switch (mKind)
            {
                case Kind.Move:
                    t.position = mTo;
                    break;
                case Kind.Rotate:
                    t.eulerAngles = mTo;
                    break;
                case Kind.ShakePosition:
                    t.position = mFrom;
                    break;
                case Kind.ShakeRotation:
                    t.eulerAngles = mFrom;
                    break;
            }
        }
        enabled = false;
        Destroy(this);
    }
}
