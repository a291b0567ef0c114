/*
 * Celebrate mode. Reset creates ComponentCelebrate once, hands it the LookTarget that CameraMgr
 * set just before, and reinitialises it. Update returns whatever the component returns, and Clear
 * only empties the base component list.
 */
using UnityEngine;

namespace FSCamera

{
    public class CameraCelebrate : FSCamera
    {
        public CameraCelebrate()
        {
            cameraType = FSCameraType.CAMERACELEBRATE;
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
                component = new ComponentCelebrate();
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
