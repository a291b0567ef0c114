using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns effects and sounds by resource path, one spawn pool per ELoadType. A despawned instance
/// of the same prefab is reused before a new copy is made.
/// </summary>
public class PoolManager : SingletonO<PoolManager>
{
    private readonly Dictionary<ELoadType, PathologicalGames.SpawnPool> mPools = new Dictionary<ELoadType, PathologicalGames.SpawnPool>();

    /// <summary>
    /// The prefab comes through ResourceManager (bundle, else Resources). The last argument is not
    /// used.
    /// </summary>
    public GameObject Spawn(string fileName, ELoadType type, bool bActive, Transform parent, int preloadAmount)
    {
        GameObject prefab = ResourceManager.Instance.LoadAsset(fileName, null, typeof(GameObject)) as GameObject;
        if (prefab == null)
        {
            return null;
        }
        GameObject instance = GetPool(type).Spawn(prefab, parent);
        instance.SetActive(bActive);
        return instance;
    }

    /// <summary>
    /// bImmediate destroys the instance at once instead of keeping it for reuse.
    /// </summary>
    public void DeSpawn(ELoadType type, GameObject obj, bool bImmediate)
    {
        if (obj == null)
        {
            return;
        }
        if (bImmediate)
        {
            Object.DestroyImmediate(obj);
            return;
        }
        GetPool(type).Despawn(obj);
    }

    /// <summary>
    /// Destroys the instances that wait in the pools for reuse; spawned ones stay.
    /// </summary>
    public void DestroyDespawnPoolObj()
    {
        foreach (PathologicalGames.SpawnPool pool in mPools.Values)
        {
            if (pool == null)
            {
                continue;
            }
            Transform root = pool.transform;
            for (int i = root.childCount - 1; i >= 0; i--)
            {
                GameObject child = root.GetChild(i).gameObject;
                if (!child.activeSelf)
                {
                    Object.DestroyImmediate(child);
                }
            }
        }
    }

    public void DestroySpawnPool(ELoadType type)
    {
        if (mPools.Remove(type))
        {
            PathologicalGames.PoolManager.Pools.Destroy(type.ToString());
        }
    }

    private PathologicalGames.SpawnPool GetPool(ELoadType type)
    {
        PathologicalGames.SpawnPool pool;
        if (!mPools.TryGetValue(type, out pool) || pool == null)
        {
            pool = PathologicalGames.PoolManager.Pools.Create(type.ToString());
            mPools[type] = pool;
        }
        return pool;
    }
}
