// Stand-in for PathologicalGames' PoolManager: named spawn pools that hand out instances of a prefab and take them
// back, reusing a despawned instance of the same prefab before making a new one.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public static class PoolManager
    {
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
    }

    public class SpawnPoolsDict : Dictionary<string, SpawnPool>
    {
        /// <summary>A new pool under a new scene object, kept under its name.</summary>
        public SpawnPool Create(string poolName)
        {
            SpawnPool pool = new GameObject(poolName + "Pool").AddComponent<SpawnPool>();
            this[poolName] = pool;
            return pool;
        }

        /// <summary>Destroys the pool's object, with every instance it holds, and forgets the pool.</summary>
        public bool Destroy(string poolName)
        {
            SpawnPool pool;
            if (!TryGetValue(poolName, out pool))
            {
                return false;
            }
            Remove(poolName);
            if (pool != null)
            {
                Object.Destroy(pool.gameObject);
            }
            return true;
        }
    }

    public class SpawnPool : MonoBehaviour
    {
        private readonly Dictionary<GameObject, GameObject> mPrefabOf = new Dictionary<GameObject, GameObject>();
        private readonly Dictionary<GameObject, List<GameObject>> mDespawned = new Dictionary<GameObject, List<GameObject>>();

        /// <summary>An active instance of the prefab under the parent: a despawned one if any, else a new copy.</summary>
        public GameObject Spawn(GameObject prefab, Transform parent)
        {
            GameObject instance = null;
            List<GameObject> free;
            if (mDespawned.TryGetValue(prefab, out free))
            {
                free.RemoveAll(g => g == null);
                if (free.Count > 0)
                {
                    instance = free[free.Count - 1];
                    free.RemoveAt(free.Count - 1);
                }
            }
            if (instance == null)
            {
                instance = Instantiate(prefab);
                instance.name = prefab.name;
                mPrefabOf[instance] = prefab;
            }
            instance.transform.parent = parent != null ? parent : transform;
            instance.SetActive(true);
            return instance;
        }

        /// <summary>Deactivates an instance of this pool and keeps it under the pool for the next Spawn.</summary>
        public void Despawn(GameObject instance)
        {
            GameObject prefab;
            if (instance == null || !mPrefabOf.TryGetValue(instance, out prefab))
            {
                return;
            }
            List<GameObject> free;
            if (!mDespawned.TryGetValue(prefab, out free))
            {
                free = new List<GameObject>();
                mDespawned[prefab] = free;
            }
            if (!free.Contains(instance))
            {
                instance.SetActive(false);
                instance.transform.parent = transform;
                free.Add(instance);
            }
        }
    }
}
