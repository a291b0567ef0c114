// Stand-in for the Unity engine: Resources, the assets under Assets/Resources/ (Application.dataPath + "/Resources"),
// each read by its extension (a .prefab as data: see Prefab.cs). A path with no file gives null, as in Unity.
// TextAsset is the text or binary file asset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> sLoaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        /// <summary>The asset at the path (relative to Resources, without extension) that is of the type, or null.</summary>
        public static Object Load(string path, Type type)
        {
            string dir = Path.Combine(Application.dataPath, "Resources", Path.GetDirectoryName(path) ?? "");
            string stem = Path.GetFileName(path);
            string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir).Where(f => Path.GetFileNameWithoutExtension(f) == stem && !f.EndsWith(".meta")).OrderBy(f => f).ToArray() : new string[0];
            foreach (string file in files)
            {
                Object asset = LoadFile(file, type);
                if (type.IsInstanceOfType(asset))
                {
                    return asset;
                }
            }
            return null;
        }

        private static Object LoadFile(string file, Type type)
        {
            string key = file + "|" + type.Name + "|" + File.GetLastWriteTimeUtc(file).Ticks;
            if (!sLoaded.TryGetValue(key, out Object asset) || !asset)
            {
                asset = AssetFile.Read(file, File.ReadAllBytes(file), type);
                sLoaded[key] = asset;
            }
            return asset;
        }

        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return sLoaded.Values.OfType<T>().Concat(PlayerLoop.SceneObjects(typeof(T), true).Cast<T>()).Where(o => o).ToArray();
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation { isDone = true, progress = 1f };
        }

        internal static void Clear()
        {
            sLoaded.Clear();
        }
    }

    public class TextAsset : Object
    {
        private readonly byte[] mBytes;

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            mBytes = bytes;
        }

        public byte[] bytes
        {
            get { return mBytes; }
        }

        public string text
        {
            get { return new UTF8Encoding(false).GetString(mBytes).TrimStart('\uFEFF'); }
        }
    }
}
