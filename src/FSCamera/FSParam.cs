/*
 * Data holders for camera settings. FSParam carries duration, start pose, field of view and clip
 * planes, with defaults set in its constructor, plus an overridable hook that applies them to a
 * camera. FixParam adds distance, height and rotation values.
 */
using UnityEngine;

namespace FSCamera
{
    public class FSParam
    {
        public float lastingTime;

        public Vector3 startPos;
        public Vector3 startEular;
        public Vector3 endEular;

        public float startFov;

        public float near, far;

        public float StateOneTime;
        public float StateTwoTime;

        public FSParam()
        {
            near = 0.1f;
            far = 1000f;
            startEular = Vector3.zero;
            startFov = 0;
            startPos = Vector3.zero;
            lastingTime = 0.0f;
        }

        /// <summary>
        /// The base version is empty, and FixParam does not override it, so calling it leaves the
        /// camera unchanged.
        /// </summary>
        public virtual void SetCameraParam(Camera mainCamera)
        {

        }
    }

    public class FixParam : FSParam
    {
        public float VecDis = 3f;
        public float PosY = 1.1f;
        public float RotateY;

        public float RotateZ;
        public float RotateX = 8f;
    }
}
