// Stand-in for the Unity engine: QualitySettings; nothing is drawn, so a quality level changes nothing.
namespace UnityEngine
{
    public static class QualitySettings
    {
        public static void SetQualityLevel(int index)
        {
        }
    }
}
