// Stand-in for the Unity engine: ParticleSystem and colliders. Nothing is emitted or collides; a particle system
// that does not loop counts as playing for its duration after Play.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        private bool mPlaying;
        private float mStartTime;

        public bool loop { get; set; } = true;
        public float duration { get; set; } = 5f;

        public bool isPlaying
        {
            get { return mPlaying && (loop || Time.time - mStartTime < duration); }
        }

        public void Play()
        {
            Play(true);
        }

        public void Play(bool withChildren)
        {
            mPlaying = true;
            mStartTime = Time.time;
            if (withChildren)
            {
                foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>())
                {
                    if (child != this)
                    {
                        child.Play(false);
                    }
                }
            }
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
    }
}
