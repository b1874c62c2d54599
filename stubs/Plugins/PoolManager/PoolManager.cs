// Stand-in for PathologicalGames' PoolManager and PoolsDictionary: the pools alive, by name; a pool asked for that no scene has set up is made on first use.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public static class PoolManager
    {
        public static readonly PoolsDictionary Pools = new PoolsDictionary();
    }

    public class PoolsDictionary
    {
        private readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

        // A pool normally sits in a scene and registers itself; without one, a new pool object named "<name>Pool" is made here.
        public bool TryGetValue(string poolName, out SpawnPool spawnPool)
        {
            if (!pools.TryGetValue(poolName, out spawnPool) || spawnPool == null)
            {
                spawnPool = new GameObject(poolName + "Pool").AddComponent<SpawnPool>();
            }
            return true;
        }

        internal void Add(SpawnPool spawnPool)
        {
            SpawnPool existing;
            if (pools.TryGetValue(spawnPool.poolName, out existing) && existing != null && existing != spawnPool)
            {
                Debug.LogError("PoolManager: a pool named " + spawnPool.poolName + " already exists");
                return;
            }
            pools[spawnPool.poolName] = spawnPool;
        }

        internal void Remove(SpawnPool spawnPool)
        {
            SpawnPool existing;
            if (pools.TryGetValue(spawnPool.poolName, out existing) && ReferenceEquals(existing, spawnPool))
            {
                pools.Remove(spawnPool.poolName);
            }
        }
    }
}
