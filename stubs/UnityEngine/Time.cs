// Stand-in for the Unity engine: Time, the clocks of the player loop. PlayerLoop.Step advances them each frame:
// the scaled ones by timeScale, the unscaled ones and realtimeSinceStartup by the frame's own length.
namespace UnityEngine
{
    public static class Time
    {
        private static float sTimeScale = 1f;

        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }

        public static float timeScale
        {
            get { return sTimeScale; }
            set { sTimeScale = value < 0f ? 0f : value; }
        }

        internal static void Advance(float delta)
        {
            frameCount++;
            unscaledDeltaTime = delta;
            unscaledTime += delta;
            realtimeSinceStartup += delta;
            deltaTime = delta * sTimeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            sTimeScale = 1f;
            deltaTime = time = unscaledDeltaTime = unscaledTime = realtimeSinceStartup = 0f;
            frameCount = 0;
        }
    }
}
