using UnityEngine.Profiling;

/// <summary>
/// Marks a named section of the frame for the profiler; sections nest.
/// </summary>
public static class ProfilerSample
{
    public static void BeginSample(string name)
    {
        Profiler.BeginSample(name);
    }

    public static void EndSample()
    {
        Profiler.EndSample();
    }
}
