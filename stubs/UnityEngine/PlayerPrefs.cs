// Stand-in for the Unity engine: PlayerPrefs, the player's saved settings, kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unity also writes these values to disk between runs; here one in-memory dictionary holds
    /// them, and an unset key reads as 0.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> sValues = new Dictionary<string, object>();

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
        }

        public static void SetFloat(string key, float value)
        {
            sValues[key] = value;
        }

        internal static void Clear()
        {
            sValues.Clear();
        }
    }
}
