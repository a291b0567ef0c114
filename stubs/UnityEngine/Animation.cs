// Stand-in for the Unity engine: legacy animation. An AnimationClip is data (name, length, wrap mode); the
// Animation component keeps one AnimationState per clip (time, speed, weight, enabled, wrap mode) and the player
// loop advances the enabled states each frame, with cross-fades. Nothing is posed or drawn.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Advances legacy clip states by time alone, with only three wrap modes and none of Unity's
    /// PingPong or ClampForever. A Once or Default state stops and rewinds when its time passes the
    /// clip's length.
    /// </summary>
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2
    }

    public enum AnimationCullingType
    {
        AlwaysAnimate,
        BasedOnRenderers
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public class AnimationState
    {
        internal float mFadeTarget = -1f;
        internal float mFadeSpeed;

        internal AnimationState(AnimationClip clip, string name)
        {
            this.clip = clip;
            this.name = name;
            wrapMode = clip.wrapMode;
        }

        public AnimationClip clip { get; }
        public string name { get; set; }

        public bool enabled { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public float weight { get; set; }
        public WrapMode wrapMode { get; set; }

        public float length
        {
            get { return clip.length; }
        }

        internal object MemberwiseCopy()
        {
            return MemberwiseClone();
        }

        /// <summary>Moves time on; a state that plays once stops and rewinds at its end.</summary>
        internal void Advance(float deltaTime)
        {
            if (mFadeTarget >= 0f)
            {
                weight = Mathf.MoveTowards(weight, mFadeTarget, mFadeSpeed * deltaTime);
                if (weight == mFadeTarget)
                {
                    if (mFadeTarget == 0f)
                    {
                        enabled = false;
                        time = 0f;
                    }
                    mFadeTarget = -1f;
                }
            }
            if (!enabled)
            {
                return;
            }
            time += deltaTime * speed;
            if ((wrapMode == WrapMode.Once || wrapMode == WrapMode.Default) && (time >= length || time < 0f))
            {
                enabled = false;
                time = 0f;
            }
        }
    }

    public class Animation : Behaviour, IEnumerable
    {
        private List<AnimationState> mStates = new List<AnimationState>();
        private WrapMode mWrapMode;
        private bool mAutoPlayed;

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        /// <summary>
        /// Stored but never read in this stub, so states advance under either setting. In Unity,
        /// BasedOnRenderers stops animating while the object's renderers are out of view.
        /// </summary>
        public AnimationCullingType cullingType { get; set; }

        /// <summary>Setting it sets the wrap mode of every state.</summary>
        public WrapMode wrapMode
        {
            get { return mWrapMode; }
            set
            {
                mWrapMode = value;
                foreach (AnimationState s in mStates)
                {
                    s.wrapMode = value;
                }
            }
        }

        public AnimationState this[string name]
        {
            get { return mStates.FirstOrDefault(s => s.name == name); }
        }

        public IEnumerator GetEnumerator()
        {
            return mStates.ToArray().GetEnumerator();
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            mStates.RemoveAll(s => s.name == newName);
            AnimationState state = new AnimationState(clip, newName);
            if (mWrapMode != WrapMode.Default)
            {
                state.wrapMode = mWrapMode;
            }
            mStates.Add(state);
        }

        public AnimationClip GetClip(string name)
        {
            return this[name]?.clip;
        }

        public bool Play()
        {
            return clip != null && Play(mStates.FirstOrDefault(s => s.clip == clip)?.name ?? AddDefault());
        }

        private string AddDefault()
        {
            AddClip(clip, clip.name);
            return clip.name;
        }

        /// <summary>Stops the other states and plays this one from its current time at full weight.</summary>
        public bool Play(string animation)
        {
            AnimationState state = this[animation];
            if (state == null)
            {
                return false;
            }
            foreach (AnimationState s in mStates.Where(s => s != state))
            {
                Stop(s);
            }
            state.enabled = true;
            state.weight = 1f;
            state.mFadeTarget = -1f;
            return true;
        }

        /// <summary>Fades this state in and every other out over fadeLength seconds; those that reach 0 stop.</summary>
        public void CrossFade(string animation, float fadeLength)
        {
            AnimationState state = this[animation];
            if (state == null)
            {
                return;
            }
            float speed = fadeLength > 0f ? 1f / fadeLength : float.MaxValue;
            foreach (AnimationState s in mStates)
            {
                if (s.enabled || s == state)
                {
                    s.mFadeTarget = s == state ? 1f : 0f;
                    s.mFadeSpeed = speed;
                }
            }
            if (!state.enabled)
            {
                state.enabled = true;
                state.time = 0f;
            }
        }

        public void Stop()
        {
            foreach (AnimationState s in mStates)
            {
                Stop(s);
            }
        }

        public void Stop(string name)
        {
            AnimationState state = this[name];
            if (state != null)
            {
                Stop(state);
            }
        }

        private static void Stop(AnimationState s)
        {
            s.enabled = false;
            s.time = 0f;
            s.mFadeTarget = -1f;
        }

        internal override Object CloneObject()
        {
            Animation copy = (Animation)base.CloneObject();
            copy.mStates = mStates.Select(s => (AnimationState)s.MemberwiseCopy()).ToList();
            return copy;
        }

        internal void Advance(float deltaTime)
        {
            if (!mAutoPlayed)
            {
                mAutoPlayed = true;
                if (playAutomatically)
                {
                    Play();
                }
            }
            foreach (AnimationState s in mStates.ToArray())
            {
                s.Advance(deltaTime);
            }
        }
    }

    /// <summary>Mecanim's animator, with no state machine behind it.</summary>
    public class Animator : Behaviour
    {
        /// <summary>
        /// Both methods of this Animator are empty in this stub: Unity would move its state machine
        /// to the named state or set the named trigger parameter, but here nothing changes.
        /// </summary>
        public void PlayInFixedTime(string stateName)
        {
        }

        public void SetTrigger(string name)
        {
        }
    }

    public struct Keyframe
    {
        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
            tangentMode = 0;
        }

        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
        public int tangentMode { get; set; }
    }

    /// <summary>A curve through keyframes, Hermite-interpolated with their tangents and held flat outside them.</summary>
    public class AnimationCurve
    {
        private List<Keyframe> mKeys = new List<Keyframe>();

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        public Keyframe[] keys
        {
            get { return mKeys.ToArray(); }
            set { mKeys = value.OrderBy(k => k.time).ToList(); }
        }

        public int length
        {
            get { return mKeys.Count; }
        }

        public int AddKey(Keyframe key)
        {
            if (mKeys.Any(k => k.time == key.time))
            {
                return -1;
            }
            int i = mKeys.FindIndex(k => k.time > key.time);
            i = i < 0 ? mKeys.Count : i;
            mKeys.Insert(i, key);
            return i;
        }

        public float Evaluate(float time)
        {
            if (mKeys.Count == 0)
            {
                return 0f;
            }
            if (time <= mKeys[0].time)
            {
                return mKeys[0].value;
            }
            Keyframe last = mKeys[mKeys.Count - 1];
            if (time >= last.time)
            {
                return last.value;
            }
            int i = mKeys.FindIndex(k => k.time > time);
            Keyframe a = mKeys[i - 1], b = mKeys[i];
            float dt = b.time - a.time;
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent))
            {
                return a.value;
            }
            float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
            return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * a.outTangent * dt
                + (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * b.inTangent * dt;
        }
    }
}
