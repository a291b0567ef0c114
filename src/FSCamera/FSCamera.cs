using UnityEngine;
using System.Collections.Generic;

namespace FSCamera
{
#if false
    /// <summary>
    /// Values are the keys CameraMgr uses to pick a camera. Each subclass sets its own value in its
    /// constructor.
    /// </summary>
    public enum FSCameraType
    {
        CAMERABEGINSHOW = 0,
        CAMERACELEBRATE = 1,
        CAMERAFOLLOW = 2,
        CAMERAPLAYBACK = 3,
        CAMERASHOWMVP = 4,
        CAMERAGAMEOVER = 5,
        CAMERADUNK = 6,
    }
#endif

    /// <summary>
    /// Base class for each camera mode. Subclasses create their single component on the first Reset
    /// and hand Update on to it.
    /// </summary>
    public class FSCamera : IFSCamera
    {
        public delegate void onComplete();
        public event onComplete OnComplete;

        public Camera MainCamera;
        public List<FSComponent> components;
        public FSComponent component;
        public Transform LookTarget;
        public FSCameraType cameraType = FSCameraType.CAMERAFOLLOW;

        public virtual void Init()
        {
            MainCamera = Camera.main;
        }
        /// <summary>
        /// Returns false when the camera's sequence has finished. CameraMgr acts on false only for
        /// the begin-show camera.
        /// </summary>
        public virtual bool Update()
        {
            return true;
        }
        public virtual void Clear()
        {
            if (null != components)
            {
                components.Clear();
            }
        }
        public virtual void Reset()
        {
        }
        public virtual void SysFinalize()
        {
        }
        public virtual void ChangeComponent(FSComponent newComponent)
        {
        }

        public void SetLookTarget(Transform target)
        {
            LookTarget = target;
        }
        /// <summary>
        /// Creates the list on first use. A null component is ignored, and a duplicate is added
        /// again.
        /// </summary>
        public void AddComponent(FSComponent newComponent)
        {
            if (null == components)
                components = new List<FSComponent>();
            if (null == newComponent)
                return;
            components.Add(newComponent);
        }

        public virtual void HitRim()
        {
           
        }
    }
}
