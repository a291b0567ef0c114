/*
 * MVP mode. Reset creates ComponentShowMVP once, gives it the LookTarget, reinitialises it and
 * turns the LOMO screen effect on. Clear lets the component clean up, resets Time.timeScale to 1
 * and turns the effect off. CameraSys sets the static ComponentShowMVP.MVPChar before switching to
 * this mode.
 */
using UnityEngine;

namespace FSCamera
{
    public class CameraShowMVP : FSCamera
    {
        public CameraShowMVP()
        {
            this.cameraType = FSCameraType.CAMERASHOWMVP;
        }

        public override void Init()
        {
            base.Init();
        }

        public override void Reset()
        {
            base.Reset();
            ProfilerSample.BeginSample("ComponentPlayBack");
            MainCamera = Camera.main;

            if (null == component)
            {
                component = new ComponentShowMVP();
            }
            component.SetTarget(LookTarget);
            ProfilerSample.EndSample();
            ProfilerSample.BeginSample("Init");
            component.Init();
            ProfilerSample.EndSample();
            ProfilerSample.BeginSample("ShowLOMOEffect");
            SingletonO<ScreenEffectController>.Instance.ShowLOMOEffect(true);
            ProfilerSample.EndSample();
        }

        public override bool Update()
        {
            base.Update();

            // CameraMgr does not act on a false result from this mode.
            return component.Update();
        }

        public override void Clear()
        {
            base.Clear();

            ((ComponentShowMVP)component).Clear();

            Time.timeScale = 1f;

            SingletonO<ScreenEffectController>.Instance.ShowLOMOEffect(false);
        }

        /// <summary>
        /// Rim hits are ignored in this mode.
        /// </summary>
        public override void HitRim()
        {
        }

        public override void SysFinalize()
        {
            base.SysFinalize();

            if (component != null)
            {
                component.SysFinalize();
            }
        }
    }
}
