// Stand-in for the Unity engine: Application, the player's paths and level loading. The paths hang on a project
// root (the folder holding Assets/), found upwards from the working folder or set with Application.SetPaths.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        private static string sRoot;
        private static string sPersistentDataPath;

        /// <summary>Points dataPath (root/Assets) and streamingAssetsPath at a project root, and persistentDataPath
        /// at a writable folder (by default one under the system's temp folder).</summary>
        public static void SetPaths(string projectRoot, string persistentDataPath)
        {
            sRoot = Path.GetFullPath(projectRoot);
            sPersistentDataPath = persistentDataPath;
        }

        private static string Root
        {
            get { return sRoot ?? (sRoot = FindRoot(Directory.GetCurrentDirectory()) ?? FindRoot(AppContext.BaseDirectory) ?? Directory.GetCurrentDirectory()); }
        }

        private static string FindRoot(string dir)
        {
            for (; dir != null; dir = Path.GetDirectoryName(dir))
            {
                if (Directory.Exists(Path.Combine(dir, "Assets", "Resources")))
                {
                    return dir;
                }
            }
            return null;
        }

        public static string dataPath
        {
            get { return Path.Combine(Root, "Assets").Replace('\\', '/'); }
        }

        public static string streamingAssetsPath
        {
            get { return dataPath + "/StreamingAssets"; }
        }

        public static string persistentDataPath
        {
            get
            {
                string path = sPersistentDataPath ?? Path.Combine(Path.GetTempPath(), "UnityPersistentData");
                Directory.CreateDirectory(path);
                return path.Replace('\\', '/');
            }
        }

        public static string loadedLevelName { get; internal set; } = "";

        public static int targetFrameRate { get; set; } = -1;

        /// <summary>Set once the game has asked to quit; the host ends its run on it.</summary>
        public static bool QuitRequested { get; internal set; }

        public static void Quit()
        {
            QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }

        /// <summary>Loads a level over a few frames; on activation the root objects not kept on load are destroyed.</summary>
        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            return PlayerLoop.LoadLevel(levelName);
        }
    }
}
