// Stand-in for MeshBaker's LOD system: MB2_LOD keeps a game object per level and the level for its distance to the
// main camera, with its place in a cluster's queues and combined mesh; MB2_LODManager is the scene's manager with
// the baker prototype that clusters copy; LODCluster and LODClusterManager are what the game's clusters implement.
using System.Collections.Generic;
using UnityEngine;
using DigitalOpus.MB.Core;

public enum MB2_LODOperation
{
    none,
    add,
    delete,
    update
}

namespace DigitalOpus.MB.Lod
{
    public interface LODCluster
    {
        bool IsVisible();
        int NumBakeImmediately();
        int NumDirtyAdd();
        int NumDirtyRemove();
        int NumDirtyUpdate();
    }

    public interface LODClusterManager
    {
        MB2_LODManager.BakerPrototype GetBakerPrototype();
        MB2_LogLevel LOG_LEVEL { get; }
    }

    public class MB2_LOD : MonoBehaviour
    {
        public class Level
        {
            public GameObject lodObject;
            public float swapDistance;
        }

        /// <summary>Closest first; level i shows while the camera is nearer than its swapDistance.</summary>
        public Level[] levels = new Level[0];

        public int currentLevelIdx { get; private set; }
        public int nextLevelIdx { get; private set; }
        public MB2_LODOperation action { get; private set; }
        public bool isInQueue { get; private set; }
        public bool isInCombined { get; private set; }

        /// <summary>Takes the level for the main camera's distance; past the last level's distance, none (levels.Length).</summary>
        void Update()
        {
            Camera cam = Camera.main;
            if (cam == null)
            {
                return;
            }
            float dist = Vector3.Distance(cam.transform.position, transform.position);
            int idx = 0;
            while (idx < levels.Length && dist >= levels[idx].swapDistance)
            {
                idx++;
            }
            nextLevelIdx = idx;
        }

        /// <summary>The object of the level to bake next, or null for none.</summary>
        public GameObject GetCurrentLODObj()
        {
            return nextLevelIdx < levels.Length ? levels[nextLevelIdx].lodObject : null;
        }

        /// <summary>The object of the level now in the combined mesh, or null.</summary>
        public GameObject GetLODObjInMesh()
        {
            return isInCombined && currentLevelIdx < levels.Length ? levels[currentLevelIdx].lodObject : null;
        }

        public void AdjustNextLevelIndex(int idx)
        {
            nextLevelIdx = idx;
        }

        public void OnAddToAddQueue()
        {
            Queue(MB2_LODOperation.add);
        }

        public void OnAddToDeleteQueue()
        {
            Queue(MB2_LODOperation.delete);
        }

        public void OnAddToUpdateQueue()
        {
            Queue(MB2_LODOperation.update);
        }

        public void OnCancelAction()
        {
            Queue(MB2_LODOperation.none);
        }

        public void OnBakeAdded()
        {
            isInCombined = true;
            currentLevelIdx = nextLevelIdx;
            Queue(MB2_LODOperation.none);
        }

        public void OnBakeRemoved()
        {
            isInCombined = false;
            Queue(MB2_LODOperation.none);
        }

        public void OnBakeUpdated()
        {
            currentLevelIdx = nextLevelIdx;
            Queue(MB2_LODOperation.none);
        }

        /// <summary>Out of every queue and out of the combined mesh.</summary>
        public void Clear()
        {
            isInCombined = false;
            Queue(MB2_LODOperation.none);
        }

        private void Queue(MB2_LODOperation op)
        {
            action = op;
            isInQueue = op != MB2_LODOperation.none;
        }

        /// <summary>Nearest to the main camera first.</summary>
        public class MB2_LODDistToCamComparer : IComparer<MB2_LOD>
        {
            public int Compare(MB2_LOD a, MB2_LOD b)
            {
                Camera cam = Camera.main;
                if (cam == null)
                {
                    return 0;
                }
                Vector3 p = cam.transform.position;
                return (a.transform.position - p).sqrMagnitude.CompareTo((b.transform.position - p).sqrMagnitude);
            }
        }
    }

    public class MB2_LODManager : MonoBehaviour
    {
        public enum ChangeType
        {
            changeAdd,
            changeRemove,
            changeUpdate
        }

        /// <summary>The settings that clusters copy: the baker, the vertex cap, the result layer and the per-level caps.</summary>
        public class BakerPrototype
        {
            public MB2_MeshBaker meshBaker;
            public int maxVerticesPerCombinedMesh = 65535;
            public int layer;
            public int[] maxNumberPerLevel;
        }

        private static MB2_LODManager sManager;

        public int statTotalNumBakes;

        /// <summary>The scene's manager, made on first use.</summary>
        public static MB2_LODManager Manager()
        {
            if (sManager == null)
            {
                sManager = new GameObject("MB2_LODManager").AddComponent<MB2_LODManager>();
            }
            return sManager;
        }

        /// <summary>The MB2_LOD on the object or on its nearest parent that has one.</summary>
        public static MB2_LOD GetLODComponentInParent(GameObject go)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                MB2_LOD lod = t.GetComponent<MB2_LOD>();
                if (lod != null)
                {
                    return lod;
                }
            }
            return null;
        }
    }
}
