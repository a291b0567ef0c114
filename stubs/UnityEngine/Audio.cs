// Stand-in for the Unity engine: AudioClip, a sound asset; nothing is played.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
