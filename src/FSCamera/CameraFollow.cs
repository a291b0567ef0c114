using UnityEngine;

namespace FSCamera
{
    /// <summary>
    /// Follows LookTarget (my character), or the ball when there is none, from the side that
    /// GameSysManager.cameraFollowViewType names. EnterDunkMode pulls the camera in, and it eases
    /// back out over DunkTime unless StopDunkModeAtOnce ends it first.
    /// </summary>
    public class CameraFollow : FSCamera
    {
        private const float DunkTime = 2.0f;
        private const float DunkZoom = 0.6f;
        private static readonly Vector3 LookOffset = new Vector3(0.0f, 1.0f, 0.0f);

        private float mDunkLeftTime;

        public CameraFollow()
        {
            this.cameraType = FSCameraType.CAMERAFOLLOW;
        }

        public override void Reset()
        {
            base.Reset();
            MainCamera = Camera.main;
            mDunkLeftTime = 0.0f;
            Follow();
        }

        public override bool Update()
        {
            base.Update();
            if (mDunkLeftTime > 0.0f)
            {
                mDunkLeftTime -= Time.deltaTime;
            }
            Follow();
            return true;
        }

        public void EnterDunkMode()
        {
            mDunkLeftTime = DunkTime;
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

        private void Follow()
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
            MainCamera.transform.position = target.position + offset;
            MainCamera.transform.LookAt(target.position + LookOffset);
        }
    }
}
