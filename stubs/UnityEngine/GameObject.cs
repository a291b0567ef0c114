// Stand-in for the Unity engine: GameObject, a named holder of components in the scene hierarchy, with its
// active state, component look-ups, Find and a copy of its hierarchy for Instantiate.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool mActiveSelf = true;
        internal bool mInScene;
        internal bool mKeepOnLoad;

        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        /// <summary>An object outside the scene (a loaded asset) is never active in the hierarchy.</summary>
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            mInScene = inScene;
            Attach(new Transform());
            if (inScene)
            {
                PlayerLoop.Register(this);
            }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return mActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = transform.parent;
                return mInScene && !mDestroyed && mActiveSelf && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (mActiveSelf == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            mActiveSelf = value;
            if (was != activeInHierarchy)
            {
                OnHierarchyActiveChanged(!was);
            }
        }

        internal void OnHierarchyActiveChanged(bool active)
        {
            if (active)
            {
                foreach (Component c in components.ToArray())
                {
                    (c as Behaviour)?.Activate();
                }
            }
            else
            {
                foreach (Component c in components.ToArray())
                {
                    (c as Behaviour)?.Deactivate();
                }
            }
            foreach (Transform child in transform.Children.ToArray())
            {
                if (child.gameObject.mActiveSelf)
                {
                    child.gameObject.OnHierarchyActiveChanged(active);
                }
            }
        }

        private void Attach(Component c)
        {
            c.mGameObject = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (activeInHierarchy)
            {
                (c as Behaviour)?.Activate();
            }
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        internal Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.mDestroyed);
        }

        public T[] GetComponents<T>()
        {
            return components.Where(c => c is T && !c.mDestroyed).Cast<T>().ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>(false).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        /// <summary>This object's components and those below it, depth first; inactive ones only when asked.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            CollectComponents(found, includeInactive);
            return found.ToArray();
        }

        private void CollectComponents<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            found.AddRange(GetComponents<T>());
            foreach (Transform child in transform.Children)
            {
                child.gameObject.CollectComponents(found, includeInactive);
            }
        }

        /// <summary>Finds an active scene object by name, or by a path of names from a root separated by '/'.</summary>
        public static GameObject Find(string name)
        {
            if (!name.Contains("/"))
            {
                return PlayerLoop.GameObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
            }
            string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
            foreach (GameObject root in PlayerLoop.GameObjects().Where(g => g.transform.parent == null && g.name == parts[0]))
            {
                Transform t = parts.Length == 1 ? root.transform : root.transform.Find(parts[1]);
                if (t != null && t.gameObject.activeInHierarchy)
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject(type.ToString());
            // Unity's CreatePrimitive also adds a MeshFilter and a collider that fits the shape (a
            // BoxCollider for a cube, for example). This stub adds only a MeshRenderer, so
            // GetComponent<Collider>() on a primitive gives null here.
            go.AddComponent<MeshRenderer>();
            return go;
        }

        internal GameObject CloneHierarchy()
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(map, null);
            copy.name = name + "(Clone)";
            foreach (Object o in map.Values)
            {
                if (o is Component c && !(c is Transform))
                {
                    RemapFields(c, map);
                }
            }
            if (copy.activeInHierarchy)
            {
                copy.OnHierarchyActiveChanged(true);
            }
            return copy;
        }

        private GameObject CopyTree(Dictionary<Object, Object> map, Transform parent)
        {
            GameObject copy = new GameObject(name, false);
            copy.mActiveSelf = mActiveSelf;
            copy.layer = layer;
            copy.tag = tag;
            map[this] = copy;
            Transform t = transform;
            map[t] = copy.transform;
            copy.transform.SetLocal(t.localPosition, t.localRotation, t.localScale);
            copy.transform.SetParentRaw(parent);
            foreach (Component c in components.Skip(1))
            {
                Component cc = CloneComponent(c);
                copy.Attach(cc);
                map[c] = cc;
            }
            foreach (Transform child in t.Children)
            {
                child.gameObject.CopyTree(map, copy.transform);
            }
            copy.mInScene = true;
            PlayerLoop.Register(copy);
            return copy;
        }

        /// <summary>An engine component is copied whole; a script is made anew and given its public fields, with
        /// arrays and lists copied, as Unity copies what it serialises.</summary>
        private static Component CloneComponent(Component c)
        {
            Type type = c.GetType();
            Component copy;
            if (type.Namespace == typeof(Component).Namespace)
            {
                copy = (Component)c.CloneObject();
                copy.mGameObject = null;
                (copy as Behaviour)?.ResetLifecycle();
                return copy;
            }
            copy = (Component)Activator.CreateInstance(type, true);
            if (copy is Behaviour b)
            {
                b.enabled = ((Behaviour)c).enabled;
            }
            for (Type t = type; t.Namespace != typeof(Component).Namespace; t = t.BaseType)
            {
                // Only public fields are copied, so a private field marked SerializeField keeps
                // the fresh instance's value, where Unity copies it. Any other value is shared by
                // reference: an instance of a serialisable class, or a type Unity does not
                // serialise, such as a dictionary. Unity deep-copies serialisable classes and
                // leaves unserialised fields at the new object's own value.
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false))
                    {
                        object v = f.GetValue(c);
                        bool list = v != null && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>);
                        f.SetValue(copy, v is Array a ? a.Clone() : list ? Activator.CreateInstance(v.GetType(), v) : v);
                    }
                }
            }
            return copy;
        }

        /// <summary>References to objects inside the copied hierarchy are pointed at their copies.</summary>
        private static void RemapFields(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out Object to))
                    {
                        f.SetValue(c, to);
                    }
                    else if (v is Object[] array && array.Any(e => e is object && map.ContainsKey(e)))
                    {
                        Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                        for (int i = 0; i < array.Length; i++)
                        {
                            copy.SetValue(array[i] is object && map.TryGetValue(array[i], out Object e) ? e : array[i], i);
                        }
                        f.SetValue(c, copy);
                    }
                }
            }
        }

        internal override void DestroyNow()
        {
            if (mDestroyed)
            {
                return;
            }
            DestroyTree();
            transform.SetParentRaw(null);
        }

        private void DestroyTree()
        {
            foreach (Transform child in transform.Children.ToArray())
            {
                child.gameObject.DestroyTree();
            }
            foreach (Component c in components.ToArray())
            {
                c.DestroyComponent();
            }
            mDestroyed = true;
            PlayerLoop.Unregister(this);
        }
    }
}
