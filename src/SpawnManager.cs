/*
 * Hands out a pooled instance when one is waiting and otherwise instantiates the cached prefab.
 * Each new instance's pool is recorded, so a later despawn can return the object to that pool's
 * waiting list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pools of spawned objects: a despawned object waits, inactive, to be spawned again.
/// </summary>
public class SpawnManager : SingletonNoMono<SpawnManager>
{
    private Dictionary<PoolName, List<Transform>> mPools = new Dictionary<PoolName, List<Transform>>();
    private Dictionary<Transform, PoolName> mSpawned = new Dictionary<Transform, PoolName>();

    public Transform SpawnItemByPath(string path, PoolName pool)
    {
        if (!mPools.ContainsKey(pool))
            mPools[pool] = new List<Transform>();
        List<Transform> waiting = mPools[pool];
        // Drops entries that Unity reports as null, which are waiting objects destroyed while
        // pooled.
        waiting.RemoveAll(item => item == null);

        Transform spawned;
        if (waiting.Count > 0)
        {
            // The oldest waiting object is reused first.
            spawned = waiting[0];
            waiting.RemoveAt(0);
        }
        else
        {
            ResGameObject res = ObjectLoader.LoadGameObject(path, true);
            spawned = Object.Instantiate(res.pPrefab).transform;
            res.Destroy();
            mSpawned[spawned] = pool;
        }
        spawned.gameObject.SetActive(true);
        return spawned;
    }

    public void DespawnItem(Transform item)
    {
        if (item == null)
            return;
        item.gameObject.SetActive(false);
        // The item must have come from SpawnItemByPath, because the pool lookup relies on the
        // entry recorded when it was first instantiated.
        mPools[mSpawned[item]].Add(item);
    }
}
