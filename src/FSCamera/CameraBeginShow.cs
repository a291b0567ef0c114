/*
 * Begin-show mode. Reset creates ComponentBeginShow on first use and reinitialises it on every
 * reset. Update passes on the component's result, and a false result makes CameraMgr switch to the
 * follow camera. Clear restores the 0.006 character outline width.
 */
using UnityEngine;

namespace FSCamera
{
    public class CameraBeginShow : FSCamera
    {
        public CameraBeginShow()
        {
            this.cameraType = FSCameraType.CAMERABEGINSHOW;
        }

        public override void Init()
        {
            base.Init();
        }

        public override void Reset()
        {
            base.Reset();

            MainCamera = Camera.main;
            if (null == component) component = new ComponentBeginShow();

            component.Init();
        }

        public override bool Update()
        {
            base.Update();
            if (null == component) return false;

            return component.Update();
        }

        public override void Clear()
        {
            base.Clear();
            SingletonO<CharManager>.Instance.setCharsOutLineWidth(0.006f);
        }
    }
}
