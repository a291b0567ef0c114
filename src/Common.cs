using UnityEngine;

/// <summary>
/// Angles in degrees; a yaw is measured from +Z toward +X, as Character.GetYawTracePos does.
/// A path is a Catmull-Rom spline through pts[1] .. pts[n-2]; pts[0] and pts[n-1] only shape its ends.
/// </summary>
public static class Common
{
    public static float AngleToRad(float angle)
    {
        return angle * Mathf.Deg2Rad;
    }

    public static float RadToAngle(float rad)
    {
        return rad * Mathf.Rad2Deg;
    }

    public static float CosAngle(float angle)
    {
        return Mathf.Cos(angle * Mathf.Deg2Rad);
    }

    public static float SinAngle(float angle)
    {
        return Mathf.Sin(angle * Mathf.Deg2Rad);
    }

    /// <summary>
    /// From 0 up to under 360: +X gives 90, -X gives 270.
    /// </summary>
    public static float GetYaw(Vector3 dir)
    {
        float yaw = Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg;
        if (yaw < 0f)
        {
            yaw += 360f;
        }
        return yaw;
    }

    public static Vector3 GetForwardFromQuaternion(Quaternion rotation)
    {
        return rotation * Vector3.forward;
    }

    /// <summary>
    /// The point at t (0 to 1) along the whole path, each section taking an equal share of t.
    /// </summary>
    public static Vector3 Interp(Vector3[] pts, float t)
    {
        int numSections = pts.Length - 3;
        int currPt = Mathf.Min((int)Mathf.Floor(t * numSections), numSections - 1);
        float u = t * numSections - currPt;
        Vector3 a = pts[currPt];
        Vector3 b = pts[currPt + 1];
        Vector3 c = pts[currPt + 2];
        Vector3 d = pts[currPt + 3];
        return 0.5f * ((-a + 3f * b - 3f * c + d) * (u * u * u)
            + (2f * a - 5f * b + 4f * c - d) * (u * u)
            + (-a + c) * u
            + 2f * b);
    }

    /// <summary>
    /// The length of the polyline through 20 samples per section.
    /// </summary>
    public static float PathLength(Vector3[] pts)
    {
        float length = 0f;
        int steps = (pts.Length - 3) * 20;
        Vector3 prev = Interp(pts, 0f);
        for (int i = 1; i <= steps; i++)
        {
            Vector3 next = Interp(pts, (float)i / steps);
            length += Vector3.Distance(prev, next);
            prev = next;
        }
        return length;
    }

    public static void DrawPath(Vector3[] pts, Color color)
    {
        Gizmos.color = color;
        int steps = (pts.Length - 3) * 20;
        Vector3 prev = Interp(pts, 0f);
        for (int i = 1; i <= steps; i++)
        {
            Vector3 next = Interp(pts, (float)i / steps);
            Gizmos.DrawLine(prev, next);
            prev = next;
        }
    }
}
