// Stand-in for the Unity engine: AudioClip, a sound asset; AudioSource, which plays one for the clip's length
// (nothing is heard); Microphone, which records silent clips.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        private float mStartTime = -1f;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }

        public bool isPlaying
        {
            get { return mStartTime >= 0f && (loop || Time.time - mStartTime < (clip != null ? clip.length : 0f)); }
        }

        public void Play()
        {
            mStartTime = Time.time;
        }

        public void Stop()
        {
            mStartTime = -1f;
        }
    }

    public static class Microphone
    {
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            return new AudioClip { length = lengthSec };
        }

        public static void End(string deviceName)
        {
        }
    }
}
