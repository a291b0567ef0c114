// Stand-in for the Unity engine: AssetBundle, a packed set of assets: a plain zip archive of asset files, read whole
// from a file or from memory. Each asset is read by its extension as Resources reads it (see Prefab.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, byte[]> mFiles = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, Object> mAssets = new Dictionary<string, Object>();

        private AssetBundle(ZipArchive zip)
        {
            foreach (ZipArchiveEntry entry in zip.Entries.Where(e => e.Name.Length > 0))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    entry.Open().CopyTo(ms);
                    mFiles[entry.FullName] = ms.ToArray();
                }
            }
        }

        /// <summary>Null when the file is missing or is no bundle.</summary>
        public static AssetBundle CreateFromFile(string path)
        {
            AssetBundle bundle = File.Exists(path) ? CreateFromMemoryImmediate(File.ReadAllBytes(path)) : null;
            if (bundle != null)
            {
                bundle.name = Path.GetFileNameWithoutExtension(path);
            }
            return bundle;
        }

        /// <summary>Null (with an error logged) when the bytes are no bundle.</summary>
        public static AssetBundle CreateFromMemoryImmediate(byte[] binary)
        {
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(binary)))
                {
                    return new AssetBundle(zip);
                }
            }
            catch (Exception e) when (e is InvalidDataException || e is ArgumentNullException)
            {
                Debug.LogError("The AssetBundle can't be loaded: " + e.Message);
                return null;
            }
        }

        /// <summary>The first asset of the type whose file name, with or without its extension, is the name (in any
        /// case; any asset for an empty name); null when there is none or the bundle is unloaded.</summary>
        public Object LoadAsset(string name, Type type)
        {
            foreach (string file in mFiles.Keys.OrderBy(f => f))
            {
                string fileName = Path.GetFileName(file);
                if (string.IsNullOrEmpty(name) || string.Equals(fileName, name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileNameWithoutExtension(fileName), name, StringComparison.OrdinalIgnoreCase))
                {
                    if (!mAssets.TryGetValue(file, out Object asset))
                    {
                        asset = mAssets[file] = AssetFile.Read(file, mFiles[file], typeof(Object));
                    }
                    if (type.IsInstanceOfType(asset))
                    {
                        return asset;
                    }
                }
            }
            return null;
        }

        public Object[] LoadAllAssets()
        {
            return mFiles.Keys.OrderBy(f => f).Select(f => LoadAsset(Path.GetFileName(f), typeof(Object))).ToArray();
        }

        /// <summary>Frees the bundle; with unloadAllLoadedObjects the assets loaded from it are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object asset in mAssets.Values)
                {
                    DestroyImmediate(asset);
                }
            }
            mFiles.Clear();
            mAssets.Clear();
            DestroyImmediate(this);
        }
    }
}
