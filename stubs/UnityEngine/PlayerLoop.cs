// Stand-in for the Unity engine: the player loop, which the host drives one frame at a time. Each Step advances
// Time, moves level loads on, calls Start (before a behaviour's first Update), Update, due Invokes, coroutines,
// animations, LateUpdate, end-of-frame coroutines, and then destroys what Object.Destroy asked for during the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        private const BindingFlags MessageFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private static readonly List<GameObject> sObjects = new List<GameObject>();
        private static readonly List<Behaviour> sBehaviours = new List<Behaviour>();
        private static readonly List<Coroutine> sCoroutines = new List<Coroutine>();
        private static readonly List<Invocation> sInvokes = new List<Invocation>();
        private static readonly List<Object> sToDestroy = new List<Object>();
        private static readonly List<LevelLoad> sLevelLoads = new List<LevelLoad>();
        private static readonly Dictionary<(Type, string), MethodInfo> sMethods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Exceptions thrown by behaviours' messages, coroutines and Invokes; Unity logs them and goes on.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        /// <summary>Runs one frame that lasts deltaTime seconds of real time.</summary>
        public static void Step(float deltaTime)
        {
            Time.Advance(deltaTime);
            foreach (LevelLoad load in sLevelLoads.ToArray())
            {
                load.Advance();
            }
            sLevelLoads.RemoveAll(l => l.isDone);
            // Unlike Unity, no FixedUpdate or OnGUI message is ever sent. Only Start, Update and
            // LateUpdate reach behaviours.
            for (int i = 0; i < sBehaviours.Count; i++)
            {
                Behaviour b = sBehaviours[i];
                if (!b.mStarted && b.isActiveAndEnabled)
                {
                    b.mStarted = true;
                    Send(b, "Start");
                }
            }
            Behaviour[] behaviours = sBehaviours.ToArray();
            foreach (Behaviour b in behaviours)
            {
                if (b.mStarted && b.isActiveAndEnabled)
                {
                    Send(b, "Update");
                }
            }
            RunInvokes();
            StepCoroutines(false);
            foreach (Behaviour b in behaviours)
            {
                if (b is Animation a && a.isActiveAndEnabled)
                {
                    a.Advance(Time.deltaTime);
                }
            }
            foreach (Behaviour b in behaviours)
            {
                if (b.mStarted && b.isActiveAndEnabled)
                {
                    Send(b, "LateUpdate");
                }
            }
            StepCoroutines(true);
            while (sToDestroy.Count > 0)
            {
                Object[] doomed = sToDestroy.ToArray();
                sToDestroy.Clear();
                foreach (Object o in doomed)
                {
                    Object.DestroyImmediate(o);
                }
            }
            sBehaviours.RemoveAll(b => b.mDestroyed);
        }

        public static void RunFrames(int frames, float deltaTime)
        {
            for (int i = 0; i < frames; i++)
            {
                Step(deltaTime);
            }
        }

        /// <summary>Runs frames until done() holds, at most maxFrames of them; tells whether it came to hold.</summary>
        public static bool RunUntil(Func<bool> done, float deltaTime, int maxFrames)
        {
            for (int i = 0; i < maxFrames && !done(); i++)
            {
                Step(deltaTime);
            }
            return done();
        }

        /// <summary>Destroys every scene object and clears coroutines, Time, loaded resources, PlayerPrefs and the level.</summary>
        public static void Reset()
        {
            foreach (GameObject go in sObjects.Where(g => g.transform.parent == null).ToArray())
            {
                Object.DestroyImmediate(go);
            }
            sObjects.Clear();
            sBehaviours.Clear();
            sCoroutines.Clear();
            sInvokes.Clear();
            sToDestroy.Clear();
            sLevelLoads.Clear();
            Exceptions.Clear();
            Time.Reset();
            Resources.Clear();
            PlayerPrefs.Clear();
            Application.loadedLevelName = "";
            Application.QuitRequested = false;
        }

        internal static void Register(GameObject go)
        {
            sObjects.Add(go);
        }

        internal static void Unregister(GameObject go)
        {
            sObjects.Remove(go);
        }

        internal static IEnumerable<GameObject> GameObjects()
        {
            return sObjects.ToArray();
        }

        /// <summary>The active scene objects of a type: GameObjects or their components.</summary>
        internal static IEnumerable<Object> SceneObjects(Type type, bool includeInactive)
        {
            foreach (GameObject go in sObjects.ToArray())
            {
                if (!includeInactive && !go.activeInHierarchy)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    yield return go;
                }
                foreach (Component c in go.components.ToArray())
                {
                    if (type.IsInstanceOfType(c) && (includeInactive || !(c is Behaviour b) || b.enabled))
                    {
                        yield return c;
                    }
                }
            }
        }

        internal static void Add(Behaviour b)
        {
            sBehaviours.Add(b);
        }

        internal static void QueueDestroy(Object obj)
        {
            sToDestroy.Add(obj);
        }

        private static MethodInfo FindMethod(Type type, string name)
        {
            if (!sMethods.TryGetValue((type, name), out MethodInfo found))
            {
                for (Type t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    found = t.GetMethods(MessageFlags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == 0);
                }
                sMethods[(type, name)] = found;
            }
            return found;
        }

        /// <summary>Calls the named message if the behaviour's class declares it; an IEnumerator it returns runs as a coroutine.</summary>
        internal static void Send(Behaviour b, string message)
        {
            MethodInfo m = FindMethod(b.GetType(), message);
            if (m == null)
            {
                return;
            }
            try
            {
                if (m.Invoke(b, null) is IEnumerator routine && b is MonoBehaviour mb)
                {
                    mb.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        private static void Report(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogException(e);
        }

        internal static void Invoke(MonoBehaviour owner, string methodName, float delay)
        {
            sInvokes.Add(new Invocation { Owner = owner, Method = methodName, Due = Time.time + delay });
        }

        private static void RunInvokes()
        {
            foreach (Invocation inv in sInvokes.ToArray())
            {
                if (inv.Owner == null)
                {
                    sInvokes.Remove(inv);
                }
                else if (Time.time >= inv.Due)
                {
                    sInvokes.Remove(inv);
                    try
                    {
                        // Unity logs an error when the named method cannot be found. Here a
                        // missing method is dropped silently and nothing reaches Exceptions.
                        FindMethod(inv.Owner.GetType(), inv.Method)?.Invoke(inv.Owner, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        Report(e.InnerException);
                    }
                }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine(owner, routine);
            sCoroutines.Add(co);
            Resume(co);
            return co;
        }

        /// <summary>Stops the owner's coroutines, or only the one running the given routine.</summary>
        internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine co in sCoroutines)
            {
                if (ReferenceEquals(co.mOwner, owner) && (routine == null || co.mRoutine == routine))
                {
                    co.Stop();
                }
            }
        }

        /// <summary>Runs the routine to its next yield; a yielded IEnumerator runs as a nested coroutine.</summary>
        private static void Resume(Coroutine co)
        {
            bool more;
            try
            {
                more = co.mRoutine.MoveNext();
            }
            catch (Exception e)
            {
                Report(e);
                more = false;
            }
            if (!more || co.mDone)
            {
                co.mDone = true;
                return;
            }
            object wait = co.mRoutine.Current;
            if (wait is IEnumerator nested)
            {
                wait = StartCoroutine(co.mOwner, nested);
            }
            co.mWaitFor = wait;
            co.mYieldFrame = Time.frameCount;
            if (wait is WaitForSeconds seconds)
            {
                co.mResumeAt = Time.time + seconds.mSeconds;
            }
        }

        private static bool Ready(Coroutine co, bool endOfFrame)
        {
            switch (co.mWaitFor)
            {
                case WaitForEndOfFrame _:
                    return endOfFrame;
                case WaitForSeconds _:
                    return !endOfFrame && Time.frameCount > co.mYieldFrame && Time.time >= co.mResumeAt;
                case Coroutine nested:
                    return nested.mDone;
                case WWW www:
                    return www.isDone;
                case AsyncOperation op:
                    return op.isDone;
                default:
                    return !endOfFrame && Time.frameCount > co.mYieldFrame;
            }
        }

        private static void StepCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in sCoroutines.ToArray())
            {
                if (!co.mDone && Ready(co, endOfFrame))
                {
                    Resume(co);
                }
            }
            sCoroutines.RemoveAll(c => c.mDone);
        }

        internal static AsyncOperation LoadLevel(string levelName)
        {
            LevelLoad load = new LevelLoad(levelName);
            sLevelLoads.Add(load);
            return load;
        }

        private sealed class Invocation
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Due;
        }

        /// <summary>A level load: progress climbs to 0.9 over two frames, then, once activation is allowed, the
        /// scene's root objects that are not kept on load are destroyed, the children of the level's placeholder
        /// (Assets/Scenes/name.prefab, if there is one) become its root objects and the level counts as loaded.</summary>
        private sealed class LevelLoad : AsyncOperation
        {
            private readonly string mLevelName;

            public LevelLoad(string levelName)
            {
                mLevelName = levelName;
            }

            public void Advance()
            {
                if (progress < 0.9f)
                {
                    // Progress moves by a fixed 0.45 a Step rather than by real loading work. It
                    // reaches 0.9 after two Steps, and the earliest activation is on the third.
                    progress = Math.Min(0.9f, progress + 0.45f);
                }
                else if (allowSceneActivation)
                {
                    foreach (GameObject go in sObjects.Where(g => g.transform.parent == null && !g.mKeepOnLoad).ToArray())
                    {
                        Object.DestroyImmediate(go);
                    }
                    // Unity loads a scene built into the player. Here the level comes from a
                    // prefab file, and each root object is an Instantiate copy of one of the
                    // placeholder's children. Its name is set back so it loses the "(Clone)"
                    // suffix.
                    string scene = System.IO.Path.Combine(Application.dataPath, "Scenes", mLevelName + ".prefab");
                    if (System.IO.File.Exists(scene))
                    {
                        GameObject level = (GameObject)AssetFile.Read(scene, System.IO.File.ReadAllBytes(scene), typeof(GameObject));
                        foreach (Transform child in level.transform)
                        {
                            Object.Instantiate(child.gameObject).name = child.name;
                        }
                    }
                    Application.loadedLevelName = mLevelName;
                    progress = 1f;
                    isDone = true;
                }
            }
        }
    }
}
