// Stand-in for the Unity engine: geometry values (Rect, Bounds, Plane, Matrix4x4, LayerMask) and the
// frustum test of GeometryUtility, all computed for real.
namespace UnityEngine
{
    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float x { get; set; }
        public float y { get; set; }
        public float width { get; set; }
        public float height { get; set; }

        /// <summary>Whether the point's x and y lie inside; z plays no part.</summary>
        public bool Contains(Vector3 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    public struct Bounds
    {
        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            extents = size * 0.5f;
        }

        public Vector3 center { get; set; }
        public Vector3 extents { get; set; }

        public Vector3 size
        {
            get { return extents * 2f; }
        }

        public Vector3 min
        {
            get { return center - extents; }
        }

        public Vector3 max
        {
            get { return center + extents; }
        }

        public bool Contains(Vector3 point)
        {
            Vector3 lo = min, hi = max;
            return point.x >= lo.x && point.x <= hi.x && point.y >= lo.y && point.y <= hi.y && point.z >= lo.z && point.z <= hi.z;
        }

        public bool Intersects(Bounds other)
        {
            Vector3 lo = min, hi = max, olo = other.min, ohi = other.max;
            return lo.x <= ohi.x && hi.x >= olo.x && lo.y <= ohi.y && hi.y >= olo.y && lo.z <= ohi.z && hi.z >= olo.z;
        }

        public override string ToString()
        {
            return "Center: " + center + ", Extents: " + extents;
        }
    }

    /// <summary>A plane: the points p with Dot(normal, p) + distance = 0; normal points to the positive side.</summary>
    public struct Plane
    {
        public Vector3 normal { get; }
        public float distance { get; }

        public float GetDistanceToPoint(Vector3 point)
        {
            return Vector3.Dot(normal, point) + distance;
        }
    }

    public static class GeometryUtility
    {
        /// <summary>False when the box lies wholly on the negative side of any plane, else true.</summary>
        public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
        {
            foreach (Plane p in planes)
            {
                Vector3 n = p.normal, e = bounds.extents;
                float reach = System.Math.Abs(n.x) * e.x + System.Math.Abs(n.y) * e.y + System.Math.Abs(n.z) * e.z;
                if (p.GetDistanceToPoint(bounds.center) + reach < 0f)
                {
                    return false;
                }
            }
            return true;
        }
    }

    public struct LayerMask
    {
        public int value { get; set; }

        public static implicit operator LayerMask(int mask)
        {
            return new LayerMask { value = mask };
        }
    }

    /// <summary>A 4x4 matrix acting on column vectors; mRC is row R, column C. Only its rotation and scale part is
    /// held, the part that turns directions; the position would move points only.</summary>
    public struct Matrix4x4
    {
        private float m00, m01, m02;
        private float m10, m11, m12;
        private float m20, m21, m22;

        /// <summary>Scales, then rotates, then moves.</summary>
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            Vector3 x = q * new Vector3(s.x, 0f, 0f), y = q * new Vector3(0f, s.y, 0f), z = q * new Vector3(0f, 0f, s.z);
            return new Matrix4x4
            {
                m00 = x.x, m01 = y.x, m02 = z.x,
                m10 = x.y, m11 = y.y, m12 = z.y,
                m20 = x.z, m21 = y.z, m22 = z.z
            };
        }

        public Vector3 MultiplyVector(Vector3 v)
        {
            return new Vector3(m00 * v.x + m01 * v.y + m02 * v.z, m10 * v.x + m11 * v.y + m12 * v.z, m20 * v.x + m21 * v.y + m22 * v.z);
        }
    }
}
