// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour, with the messages Unity sends to a
// behaviour (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy), coroutines and Invoke.
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// Tracks Awake, Start and destruction with its own flags and sends each lifecycle message
    /// through PlayerLoop by name, so a behaviour's messages follow its activation, enabling and
    /// destruction.
    /// </summary>
    public class Component : Object
    {
        internal GameObject mGameObject;

        public GameObject gameObject
        {
            get { return mGameObject; }
        }

        public Transform transform
        {
            get { return mGameObject.transform; }
        }

        public override string name
        {
            get { return mGameObject is object ? mGameObject.name : base.name; }
            set
            {
                if (mGameObject is object)
                {
                    mGameObject.name = value;
                }
                else
                {
                    base.name = value;
                }
            }
        }

        public T GetComponent<T>()
        {
            return mGameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return mGameObject.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return mGameObject.GetComponentsInChildren<T>(includeInactive);
        }

        internal override void DestroyNow()
        {
            // A Transform is kept silently here, while Unity also keeps it but logs an error
            // saying to destroy the game object instead.
            if (mDestroyed || this is Transform)
            {
                return;
            }
            DestroyComponent();
            mGameObject.components.RemoveAll(c => ReferenceEquals(c, this));
        }

        internal virtual void DestroyComponent()
        {
            mDestroyed = true;
        }
    }

    public class Behaviour : Component
    {
        private bool mEnabled = true;
        internal bool mAwoken;
        internal bool mStarted;

        public bool enabled
        {
            get { return mEnabled; }
            set
            {
                if (mEnabled == value)
                {
                    return;
                }
                bool was = isActiveAndEnabled;
                mEnabled = value;
                if (mAwoken && was != isActiveAndEnabled)
                {
                    PlayerLoop.Send(this, value ? "OnEnable" : "OnDisable");
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return mEnabled && mAwoken && !mDestroyed && mGameObject != null && mGameObject.activeInHierarchy; }
        }

        internal void ResetLifecycle()
        {
            mAwoken = false;
            mStarted = false;
        }

        /// <summary>The object became active in the hierarchy: Awake the first time, then OnEnable.</summary>
        internal void Activate()
        {
            if (!mAwoken)
            {
                mAwoken = true;
                PlayerLoop.Add(this);
                PlayerLoop.Send(this, "Awake");
            }
            if (mEnabled && !mDestroyed)
            {
                PlayerLoop.Send(this, "OnEnable");
            }
        }

        internal virtual void Deactivate()
        {
            if (mEnabled && mAwoken)
            {
                PlayerLoop.Send(this, "OnDisable");
            }
        }

        internal override void DestroyComponent()
        {
            if (isActiveAndEnabled)
            {
                PlayerLoop.Send(this, "OnDisable");
            }
            if (mAwoken)
            {
                PlayerLoop.Send(this, "OnDestroy");
            }
            mDestroyed = true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine up to its first yield now; the player loop steps it on from there.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return PlayerLoop.StartCoroutine(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null && routine.mOwner == this)
            {
                routine.Stop();
            }
        }

        /// <summary>Stops this behaviour's coroutine that runs that very enumerator, if any.</summary>
        public void StopCoroutine(IEnumerator routine)
        {
            PlayerLoop.StopCoroutines(this, routine);
        }

        public void StopAllCoroutines()
        {
            PlayerLoop.StopCoroutines(this, null);
        }

        /// <summary>Calls the named method of this behaviour after the given scaled time.</summary>
        public void Invoke(string methodName, float time)
        {
            PlayerLoop.Invoke(this, methodName, time);
        }

        internal override void Deactivate()
        {
            base.Deactivate();
            StopAllCoroutines();
        }

        internal override void DestroyComponent()
        {
            base.DestroyComponent();
            StopAllCoroutines();
        }
    }
}
