// Stand-in for PathologicalGames' SpawnPool: keeps despawned instances (inactive, under the pool) and hands them out again before making new ones.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public class SpawnPool : MonoBehaviour
    {
        // Empty means the object's name without "Pool" (as in the plug-in).
        public string poolName = "";

        private readonly Dictionary<Transform, List<Transform>> despawned = new Dictionary<Transform, List<Transform>>();
        private readonly Dictionary<Transform, Transform> prefabOf = new Dictionary<Transform, Transform>();
        private readonly HashSet<Transform> spawned = new HashSet<Transform>();

        private void Awake()
        {
            if (string.IsNullOrEmpty(poolName)) poolName = gameObject.name.Replace("Pool", "");
            PoolManager.Pools.Add(this);
        }

        private void OnDestroy()
        {
            PoolManager.Pools.Remove(this);
        }

        public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot, Transform parent)
        {
            Transform instance = null;
            List<Transform> free;
            if (despawned.TryGetValue(prefab, out free))
            {
                free.RemoveAll(t => t == null);
                if (free.Count > 0)
                {
                    instance = free[free.Count - 1];
                    free.RemoveAt(free.Count - 1);
                }
            }
            if (instance == null)
            {
                instance = Instantiate(prefab, pos, rot);
                prefabOf[instance] = prefab;
            }
            instance.SetParent(parent != null ? parent : transform, false);
            instance.position = pos;
            instance.rotation = rot;
            spawned.Add(instance);
            // No OnSpawned message is sent here, nor OnDespawned in Despawn, unlike PoolManager,
            // which broadcasts them to the instance and its children.
            instance.gameObject.SetActive(true);
            return instance;
        }

        public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
        {
            return Spawn(prefab, pos, rot, null);
        }

        public Transform Spawn(Transform prefab)
        {
            return Spawn(prefab, Vector3.zero, Quaternion.identity, null);
        }

        public Transform Spawn(GameObject prefab)
        {
            return Spawn(prefab.transform);
        }

        public Transform Spawn(GameObject prefab, Transform parent)
        {
            return Spawn(prefab.transform, Vector3.zero, Quaternion.identity, parent);
        }

        public ParticleSystem Spawn(ParticleSystem prefab, Vector3 pos, Quaternion rot)
        {
            // The particle system stays spawned until Despawn is called, unlike PoolManager, which
            // despawns it by itself once it has stopped playing.
            return Spawn(prefab.transform, pos, rot, null).GetComponent<ParticleSystem>();
        }

        // Deactivates the instance and keeps it, under the pool, for the next Spawn of its prefab.
        public void Despawn(Transform instance)
        {
            if (!spawned.Remove(instance))
            {
                Debug.LogWarning("SpawnPool " + poolName + ": " + instance.name + " was not spawned by this pool");
                return;
            }
            instance.gameObject.SetActive(false);
            instance.SetParent(transform, false);
            Transform prefab = prefabOf[instance];
            List<Transform> free;
            if (!despawned.TryGetValue(prefab, out free))
            {
                free = new List<Transform>();
                despawned[prefab] = free;
            }
            free.Add(instance);
        }

        public void DespawnAll()
        {
            spawned.RemoveWhere(t => t == null);
            foreach (Transform instance in new List<Transform>(spawned))
            {
                Despawn(instance);
            }
        }
    }
}
