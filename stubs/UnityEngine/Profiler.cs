// Stand-in for the Unity engine: the profiler's sample markers; nothing records them here.
namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static void BeginSample(string name)
        {
        }

        public static void EndSample()
        {
        }
    }
}
