/*
 * Playback mode. Reset creates ComponentPlayBack once, gives it the LookTarget, reinitialises it
 * and turns the LOMO screen effect on. Clear lets the component clean up, resets Time.timeScale to
 * 1 and turns the effect off. Rim hits go to the component, and this is the only mode
 * CameraMgr.SysFinalize finalizes.
 */
using UnityEngine;

namespace FSCamera
{
    public class CameraPlayBack : FSCamera
    {
        public CameraPlayBack()
        {
            this.cameraType = FSCameraType.CAMERAPLAYBACK;
        }

        public override void Init()
        {
            base.Init();
        }

        public override void Reset()
        {
            base.Reset();
            // Profiler samples split the reset cost into component setup, Init and the screen
            // effect.
            ProfilerSample.BeginSample("ComponentPlayBack");
            MainCamera = Camera.main;

            if (null == component)
            {
                component = new ComponentPlayBack();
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

            ((ComponentPlayBack)component).Clear();

            Time.timeScale = 1f;

            SingletonO<ScreenEffectController>.Instance.ShowLOMOEffect(false);
        }

        public override void HitRim()
        {
            ((ComponentPlayBack)component).HitRim();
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
