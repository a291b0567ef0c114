// Stand-in for the Unity engine: Camera (its settings and real projection between world and screen points; it
// draws nothing), Screen (a fixed 1280x720 display), and the lights: Light and LensFlare.
using System;
using System.Linq;

namespace UnityEngine
{
    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2
    }

    public static class Screen
    {
        public static int width
        {
            get { return 1280; }
        }

        public static int height
        {
            get { return 720; }
        }
    }

    public class Camera : Behaviour
    {
        private float mAspect = -1f;

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public bool useOcclusionCulling { get; set; } = true;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; }
        public int cullingMask { get; set; } = -1;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public RenderTexture targetTexture { get; set; }

        /// <summary>The viewport's width over its height, unless set.</summary>
        public float aspect
        {
            get { return mAspect > 0f ? mAspect : rect.width * Screen.width / (rect.height * Screen.height); }
            set { mAspect = value; }
        }

        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get { return allCameras.FirstOrDefault(c => c.gameObject.tag == "MainCamera"); }
        }

        public static Camera[] allCameras
        {
            get { return PlayerLoop.SceneObjects(typeof(Camera), false).Cast<Camera>().ToArray(); }
        }

        private Vector2 HalfExtent(float depth)
        {
            float h = orthographic ? orthographicSize : depth * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
            return new Vector2(h * aspect, h);
        }

        /// <summary>Screen pixels (x, y) of a world point, with z its distance in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 half = HalfExtent(v.z);
            float nx = v.x / half.x, ny = v.y / half.y;
            return new Vector3(rect.x * Screen.width + (nx + 1f) / 2f * rect.width * Screen.width,
                rect.y * Screen.height + (ny + 1f) / 2f * rect.height * Screen.height, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float nx = (position.x - rect.x * Screen.width) / (rect.width * Screen.width) * 2f - 1f;
            float ny = (position.y - rect.y * Screen.height) / (rect.height * Screen.height) * 2f - 1f;
            Vector2 half = HalfExtent(position.z);
            return transform.position + transform.rotation * new Vector3(nx * half.x, ny * half.y, position.z);
        }
    }

    public class Light : Behaviour
    {
        public int cullingMask { get; set; } = -1;
    }

    public class LensFlare : Behaviour
    {
        public float brightness { get; set; } = 1f;
    }
}
