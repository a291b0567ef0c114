/*
 * Game-over mode. Reset creates ComponentGameOver once, hands it the LookTarget set by CameraMgr
 * (the character CameraSys chose by id) and reinitialises it. Update returns the component's
 * result.
 */
using UnityEngine;

namespace FSCamera
{
    public class CameraGameOver : FSCamera
    {
        public CameraGameOver()
        {
            cameraType = FSCameraType.CAMERAGAMEOVER;
        }

        public override void Init()
        {
            base.Init();
        }

        public override void Reset()
        {
            base.Reset();
            MainCamera = Camera.main;
            if (null == component)
            {
                component = new ComponentGameOver();
            }

            component.SetTarget(LookTarget);
            component.Init();
        }

        public override bool Update()
        {
            base.Update();

            return component.Update();
        }

        public override void Clear()
        {
            base.Clear();
        }

    }
}
