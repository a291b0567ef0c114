// Stand-in for the Unity engine: ParticleSystem and colliders. Nothing is emitted or collides; a particle system
// plays when its object becomes active (play on awake) and, when it does not loop, counts as playing for its
// duration after Play.
namespace UnityEngine
{
    public class ParticleSystem : Behaviour
    {
        private bool mPlaying;
        private float mStartTime;

        public bool loop { get; set; } = true;
        public float duration { get; set; } = 5f;

        public bool isPlaying
        {
            get { return mPlaying && (loop || Time.time - mStartTime < duration); }
        }

        private void OnEnable()
        {
            Play(false);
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
