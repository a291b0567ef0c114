// Stand-in for the Unity engine: asset files, as Resources and AssetBundle read them by their extension. A prefab is
// plain XML: a <GameObject name=".." active="false"> element holds its components and child GameObjects. A component
// element is named after its type (engine, plug-in or game type) and sets the public fields or properties named by
// its attributes ("1.5", "true", "Loop", "0 1 0" for a vector, quaternion or colour, "t v in out; ..." for a curve)
// and by its child elements (an array or list holds one element per item, a nested class its own members; a mesh or
// material is made in place: <Material name=".." shader=".." />). A field that refers to an object of the prefab
// names its path from the root ("Bip001/Head"; "" for the root itself); an array of them one path per item.
// An empty prefab file is a blank object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Turns an asset file into an engine object by its extension. Prefab XML becomes a GameObject
    /// tree whose components are filled by reflection, and object references in it are resolved
    /// only after the whole tree exists. An .anim file fills a clip the same way. Unity instead
    /// loads assets from its own serialized formats.
    /// </summary>
    internal static class AssetFile
    {
        private static readonly string[] sImageExtensions = { ".png", ".jpg", ".jpeg", ".tga", ".psd" };
        private static readonly string[] sSoundExtensions = { ".wav", ".ogg", ".mp3" };
        private static readonly Dictionary<string, Type> sTypes = new Dictionary<string, Type>();
        private static List<Action<GameObject>> sReferences = new List<Action<GameObject>>();

        internal static Object Read(string file, byte[] data, Type type)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            string name = Path.GetFileNameWithoutExtension(file);
            XElement root = data.Length > 0 && (ext == ".prefab" || ext == ".anim") ? XElement.Parse(new StreamReader(new MemoryStream(data)).ReadToEnd()) : null;
            if (ext == ".prefab" || type == typeof(GameObject))
            {
                return root != null ? ReadPrefab(root) : new GameObject(name, false);
            }
            if (sImageExtensions.Contains(ext) || typeof(Texture).IsAssignableFrom(type))
            {
                // Only the name is kept and the image is never decoded, whereas a Unity texture
                // carries its pixels and size.
                return new Texture2D(name);
            }
            if (ext == ".anim")
            {
                AnimationClip clip = new AnimationClip { name = name };
                if (root != null)
                {
                    Fill(clip, root);
                }
                return clip;
            }
            // A sound file gives an AudioClip with a name but no samples, unlike Unity's, which
            // holds the decoded audio.
            return sSoundExtensions.Contains(ext) ? new AudioClip { name = name } : (Object)new TextAsset(name, data);
        }

        private static GameObject ReadPrefab(XElement root)
        {
            // The pending references are static and cleared for each prefab. Paths are resolved
            // against the root only after every object and component exists, because a path may
            // point at a child read later.
            sReferences.Clear();
            GameObject go = ReadObject(root, null);
            foreach (Action<GameObject> resolve in sReferences)
            {
                resolve(go);
            }
            return go;
        }

        private static GameObject ReadObject(XElement e, Transform parent)
        {
            GameObject go = new GameObject((string)e.Attribute("name") ?? "GameObject", false);
            go.transform.SetParentRaw(parent);
            go.mActiveSelf = (string)e.Attribute("active") != "false";
            foreach (XElement c in e.Elements())
            {
                if (c.Name == "GameObject")
                {
                    ReadObject(c, go.transform);
                }
                else if (c.Name == "Transform")
                {
                    Fill(go.transform, c);
                }
                else if (FindType(c.Name.LocalName) is Type type)
                {
                    Fill(go.AddComponent(type), c);
                }
                else
                {
                    Debug.LogWarning("prefab " + go.name + ": no component type " + c.Name);
                }
            }
            return go;
        }

        private static Type FindType(string name)
        {
            if (!sTypes.TryGetValue(name, out Type type))
            {
                // Looks up the plain name, then the name with the UnityEngine prefix, in every
                // loaded assembly, and counts only Component types. A miss is not cached, so each
                // later miss searches again.
                type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name) ?? a.GetType("UnityEngine." + name)).FirstOrDefault(t => t != null && typeof(Component).IsAssignableFrom(t));
                if (type != null)
                {
                    sTypes[name] = type;
                }
            }
            return type;
        }

        private static void Fill(object target, XElement e)
        {
            foreach (XObject member in e.Attributes().Cast<XObject>().Concat(e.Elements()))
            {
                Set(target, member);
            }
        }

        private static void Set(object target, XObject source)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase;
            string member = source is XAttribute a ? a.Name.LocalName : ((XElement)source).Name.LocalName;
            FieldInfo f = target.GetType().GetField(member, flags);
            PropertyInfo p = f == null ? target.GetType().GetProperty(member, flags) : null;
            if (f == null && (p == null || !p.CanWrite))
            {
                throw new FormatException(target.GetType().Name + " has no member " + member);
            }
            Type type = f != null ? f.FieldType : p.PropertyType;
            Action<object> assign = v =>
            {
                if (f != null)
                {
                    f.SetValue(target, v);
                }
                else
                {
                    p.SetValue(target, v);
                }
            };
            if (source is XAttribute attribute && typeof(Object).IsAssignableFrom(type))
            {
                sReferences.Add(root => assign(FindObject(root, attribute.Value, type)));
            }
            else if (source is XElement refs && type.IsArray && typeof(Component).IsAssignableFrom(type.GetElementType()))
            {
                string[] paths = refs.Elements().Select(i => i.Value).ToArray();
                sReferences.Add(root =>
                {
                    Array items = Array.CreateInstance(type.GetElementType(), paths.Length);
                    for (int i = 0; i < paths.Length; i++)
                    {
                        items.SetValue(FindObject(root, paths[i], type.GetElementType()), i);
                    }
                    assign(items);
                });
            }
            else
            {
                assign(source is XAttribute value ? Parse(value.Value, type) : ReadValue((XElement)source, type));
            }
        }

        private static Object FindObject(GameObject root, string path, Type type)
        {
            Transform t = path.Length == 0 ? root.transform : root.transform.Find(path);
            return t == null ? null : type == typeof(GameObject) ? t.gameObject : (Object)t.gameObject.GetComponent(type);
        }

        private static object ReadValue(XElement e, Type type)
        {
            Type item = type.IsArray ? type.GetElementType() : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
            if (item != null)
            {
                object[] items = e.Elements().Select(i => ReadValue(i, item)).ToArray();
                IList list = type.IsArray ? Array.CreateInstance(item, items.Length) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < items.Length; i++)
                {
                    if (type.IsArray)
                    {
                        list[i] = items[i];
                    }
                    else
                    {
                        list.Add(items[i]);
                    }
                }
                return list;
            }
            if (type == typeof(Material) || type == typeof(Mesh))
            {
                Object asset = type == typeof(Mesh) ? new Mesh() : new Material(Shader.Find((string)e.Attribute("shader") ?? ""));
                asset.name = (string)e.Attribute("name") ?? "";
                return asset;
            }
            if (type == typeof(string) || type.IsEnum || type.IsPrimitive || type.Namespace == typeof(Object).Namespace)
            {
                return Parse(e.Value, type);
            }
            object value = Activator.CreateInstance(type);
            Fill(value, e);
            return value;
        }

        /// <summary>A string, enum or number as written; an engine value type (vector, quaternion, colour, keyframe)
        /// from its constructor taking that many numbers; a curve from keyframes separated by ';'.</summary>
        private static object Parse(string s, Type type)
        {
            if (type == typeof(string))
            {
                return s;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, s);
            }
            if (type.IsPrimitive)
            {
                return Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
            }
            if (type == typeof(AnimationCurve))
            {
                return new AnimationCurve(s.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(k => (Keyframe)Parse(k, typeof(Keyframe))).ToArray());
            }
            object[] numbers = s.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(n => (object)float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
            return Activator.CreateInstance(type, numbers);
        }
    }
}
