// Stand-in for the Unity engine: UnityEngine.Object, the base of engine objects, with its null and bool rules
// (a destroyed object compares equal to null and is false), Instantiate, Destroy and DontDestroyOnLoad.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private string mName;
        internal bool mDestroyed;

        public virtual string name
        {
            get { return mName; }
            set { mName = value; }
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && !this;
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        private static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.mDestroyed;
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        /// <summary>Copies an engine object; a GameObject or component is copied with its whole hierarchy.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            Object copy;
            if (original is GameObject go)
            {
                copy = go.CloneHierarchy();
            }
            else if (original is Component c)
            {
                GameObject clone = c.gameObject.CloneHierarchy();
                copy = clone.components[c.gameObject.components.IndexOf(c)];
            }
            else
            {
                copy = original.CloneObject();
                copy.name = original.name + "(Clone)";
            }
            return (T)copy;
        }

        internal virtual Object CloneObject()
        {
            Object copy = (Object)MemberwiseClone();
            copy.mDestroyed = false;
            return copy;
        }

        /// <summary>Destroys the object at the end of the current frame of the player loop.</summary>
        public static void Destroy(Object obj)
        {
            if (!IsNull(obj))
            {
                PlayerLoop.QueueDestroy(obj);
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            DestroyImmediate(obj, false);
        }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (!IsNull(obj))
            {
                obj.DestroyNow();
            }
        }

        internal virtual void DestroyNow()
        {
            mDestroyed = true;
        }

        /// <summary>Keeps the object's root GameObject alive when a level is loaded.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null)
            {
                go.transform.root.gameObject.mKeepOnLoad = true;
            }
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            return PlayerLoop.SceneObjects(type, false).ToArray();
        }
    }
}
