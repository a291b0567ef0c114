using UnityEngine;

namespace FSCamera
{
    /// <summary>
    /// Follows LookTarget (my character), or the ball when there is none, from the side that
    /// GameSysManager.cameraFollowViewType names. EnterDunkMode pulls the camera in, and it eases
    /// back out over DunkTime unless StopDunkModeAtOnce ends it first. The point followed moves to the
    /// target at once on Reset and then at CameraSys.followCameraSpeed, the followed character's speed.
    /// </summary>
    public class CameraFollow : FSCamera
    {
        private const float DunkTime = 2.0f;
        private const float DunkZoom = 0.6f;
        private static readonly Vector3 LookOffset = new Vector3(0.0f, 1.0f, 0.0f);

        private float mDunkLeftTime;
        private Vector3 mFollowPos;

        public CameraFollow()
        {
            this.cameraType = FSCameraType.CAMERAFOLLOW;
        }

        public override void Reset()
        {
            base.Reset();
            MainCamera = Camera.main;
            mDunkLeftTime = 0.0f;
            Follow(float.MaxValue);
        }

        public override bool Update()
        {
            base.Update();
            if (mDunkLeftTime > 0.0f)
            {
                mDunkLeftTime -= Time.deltaTime;
            }
            Follow(CameraSys.Instance.followCameraSpeed * Time.deltaTime);
            return true;
        }

        public void EnterDunkMode()
        {
            mDunkLeftTime = DunkTime;
            Debug.Log("camera: " + cameraType + " dunk");
        }

        public void StopDunkModeAtOnce()
        {
            mDunkLeftTime = 0.0f;
        }

        public static Vector3 GetViewOffset(CameraFollowViewType viewType)
        {
            switch (viewType)
            {
                case CameraFollowViewType.RIGHTVIEW:
                    return new Vector3(7.0f, 4.0f, 0.0f);
                case CameraFollowViewType.BACKVIEW:
                    return new Vector3(0.0f, 4.0f, 7.0f);
                default:
                    return new Vector3(0.0f, 4.0f, -7.0f);
            }
        }

        private void Follow(float maxStep)
        {
            if (MainCamera == null)
            {
                return;
            }
            GameObject ball = BasketBall.Instance.GetBallObj;
            Transform target = LookTarget != null ? LookTarget : ball != null ? ball.transform : null;
            if (target == null)
            {
                return;
            }
            Vector3 offset = GetViewOffset((CameraFollowViewType)GameSysManager.cameraFollowViewType);
            if (mDunkLeftTime > 0.0f)
            {
                offset *= Mathf.Lerp(1.0f, DunkZoom, mDunkLeftTime / DunkTime);
            }
            mFollowPos = Vector3.MoveTowards(mFollowPos, target.position, maxStep);
            MainCamera.transform.position = mFollowPos + offset;
            MainCamera.transform.LookAt(mFollowPos + LookOffset);
        }
    }
}
