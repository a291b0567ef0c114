using UnityEngine;

namespace SimpleAI
{
    public static class AIUtil
    {
        public static float GetDistanceXZ(Vector3 from, Vector3 to)
        {
            float dx = to.x - from.x;
            float dz = to.z - from.z;
            return Mathf.Sqrt(dx * dx + dz * dz);
        }

        /// <summary>
        /// The direction key that moves from one position toward the other on the XZ plane: one of
        /// the eight, or with onlyFourDir one of UP, DOWN, LEFT and RIGHT.
        /// </summary>
        public static KeyCodeType GetKeyCodeTypeByPos(Vector3 from, Vector3 to, bool onlyFourDir = false)
        {
            float yaw = GetYaw(from, to);
            if (onlyFourDir)
                yaw = (float)System.Math.Round(yaw / 90f) * 90f;
            return (KeyCodeType)InputSys.GetDirKeyByDegree(yaw);
        }

        /// <summary>
        /// The direction key that points to the given side of the way from one position to the
        /// other: LEFT and RIGHT turn it a quarter, BEHIND a half.
        /// </summary>
        public static KeyCodeType GetKeyCodeTypeByVec(Vector3 from, Vector3 to, KEYDIR dir)
        {
            float yaw = GetYaw(from, to);
            if (dir == KEYDIR.LEFT)
                yaw -= 90f;
            else if (dir == KEYDIR.RIGHT)
                yaw += 90f;
            else if (dir == KEYDIR.BEHIND)
                yaw += 180f;
            return (KeyCodeType)InputSys.GetDirKeyByDegree(yaw);
        }

        private static float GetYaw(Vector3 from, Vector3 to)
        {
            return Mathf.Atan2(to.x - from.x, to.z - from.z) * Mathf.Rad2Deg;
        }
    }
}
