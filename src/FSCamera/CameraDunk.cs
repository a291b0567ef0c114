/*
 * Dunk mode. Reset creates ComponentDunk once, gives it the LookTarget and reinitialises it on
 * each reset. Update returns the component's result, and rim hits are passed to the component.
 */
using UnityEngine;

namespace FSCamera
{
    public class CameraDunk : FSCamera
    {
        public CameraDunk()
        {
            this.cameraType = FSCameraType.CAMERADUNK;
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
                component = new ComponentDunk();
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

            ((ComponentDunk)component).Clear();

            // Leaving dunk mode resets Time.timeScale to 1 and switches the LOMO screen effect
            // off.
            Time.timeScale = 1f;

            SingletonO<ScreenEffectController>.Instance.ShowLOMOEffect(false);
        }

        public override void HitRim()
        {
            ((ComponentDunk)component).HitRim();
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
