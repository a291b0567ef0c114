// Stand-in for the Unity engine: AssetBundle, a packed set of assets, read whole from a file or from memory.
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        internal readonly byte[] mData;

        private AssetBundle(byte[] data)
        {
            mData = data;
        }

        /// <summary>Null when the file is missing.</summary>
        public static AssetBundle CreateFromFile(string path)
        {
            return File.Exists(path) ? new AssetBundle(File.ReadAllBytes(path)) { name = Path.GetFileNameWithoutExtension(path) } : null;
        }

        public static AssetBundle CreateFromMemoryImmediate(byte[] binary)
        {
            return binary == null ? null : new AssetBundle(binary);
        }
    }
}
