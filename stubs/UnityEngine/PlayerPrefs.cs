// Stand-in for the Unity engine: PlayerPrefs, the player's saved settings. They are kept in memory and, once
// PlayerPrefs.FilePath is set, read from and written back to that file (one "key<TAB>type<TAB>value" a line).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> sValues = new Dictionary<string, object>();
        private static string sFilePath;

        public static string FilePath
        {
            get { return sFilePath; }
            set
            {
                sFilePath = value;
                if (value != null && File.Exists(value))
                {
                    foreach (string[] f in File.ReadAllLines(value).Select(l => l.Split('\t')).Where(f => f.Length == 3))
                    {
                        sValues[f[0]] = f[1] == "i" ? int.Parse(f[2], CultureInfo.InvariantCulture) : (object)float.Parse(f[2], CultureInfo.InvariantCulture);
                    }
                }
            }
        }

        public static bool HasKey(string key)
        {
            return sValues.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return sValues.TryGetValue(key, out object v) && v is int i ? i : 0;
        }

        public static float GetFloat(string key)
        {
            return sValues.TryGetValue(key, out object v) && v is float f ? f : 0f;
        }

        public static void SetInt(string key, int value)
        {
            sValues[key] = value;
            Write();
        }

        public static void SetFloat(string key, float value)
        {
            sValues[key] = value;
            Write();
        }

        private static void Write()
        {
            if (sFilePath != null)
            {
                File.WriteAllLines(sFilePath, sValues.Select(kv => kv.Key + "\t" + (kv.Value is int ? "i" : "f") + "\t"
                    + string.Format(CultureInfo.InvariantCulture, "{0}", kv.Value)));
            }
        }

        internal static void Clear()
        {
            sValues.Clear();
            sFilePath = null;
        }
    }
}
