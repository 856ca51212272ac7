// Stand-in for Core GameKit's DarkTonic.CoreGameKit.PoolBoss: a working pool. Spawn clones the prefab (or reuses a
// despawned clone of it), Despawn sends "OnDespawned" and deactivates the object for reuse. Cleared on EngineLoop.OnReset.
using System.Collections.Generic;
using UnityEngine;

namespace DarkTonic.CoreGameKit
{
    public static class PoolBoss
    {
        // prefab -> every clone made of it; clone -> its prefab; clones waiting for reuse
        static readonly Dictionary<Transform, List<Transform>> clonesByPrefab =
            new Dictionary<Transform, List<Transform>>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<Transform, Transform> prefabOf =
            new Dictionary<Transform, Transform>(ReferenceEqualityComparer.Instance);
        static readonly HashSet<Transform> despawned = new HashSet<Transform>(ReferenceEqualityComparer.Instance);
        static Transform trans;
        static bool hooked;

        /// <summary>The pool's own object (made on first use, and again after a scene change destroyed it):
        /// SpawnInPool puts clones under it and despawned clones wait under it.</summary>
        public static Transform Trans
        {
            get
            {
                Hook();
                if (trans == null) trans = new GameObject("PoolBoss").transform;
                return trans;
            }
        }

        /// <summary>Spawns a clone of prefab under parent (under the pool's object when parent is null) at
        /// position and rotation, active, and returns it.</summary>
        public static Transform Spawn(Transform prefab, Vector3 position, Quaternion rotation, Transform parent)
        {
            Hook();
            if (prefab == null)
            {
                Debug.LogError("PoolBoss.Spawn: the prefab is null.");
                return null;
            }
            if (parent == null) parent = Trans;
            Transform clone = TakeDespawned(prefab);
            if (clone != null)
            {
                clone.SetParent(parent);
                clone.position = position;
                clone.rotation = rotation;
            }
            else
            {
                clone = Object.Instantiate(prefab, position, rotation, parent);
                List<Transform> list;
                if (!clonesByPrefab.TryGetValue(prefab, out list))
                {
                    list = new List<Transform>();
                    clonesByPrefab[prefab] = list;
                }
                list.Add(clone);
                prefabOf[clone] = prefab;
            }
            clone.gameObject.SetActive(true);
            return clone;
        }

        public static Transform SpawnInPool(Transform prefab, Vector3 position, Quaternion rotation)
        {
            return Spawn(prefab, position, rotation, null);
        }

        /// <summary>Sends "OnDespawned" to the object, then deactivates it; a clone from the pool goes back
        /// under the pool's object and waits for reuse. Despawning a despawned clone does nothing.</summary>
        public static void Despawn(Transform transToDespawn)
        {
            if (transToDespawn == null || despawned.Contains(transToDespawn)) return;
            bool pooled = prefabOf.ContainsKey(transToDespawn);
            if (pooled) despawned.Add(transToDespawn);
            transToDespawn.gameObject.SendMessage("OnDespawned", SendMessageOptions.DontRequireReceiver);
            if (transToDespawn == null) return;
            if (pooled) transToDespawn.SetParent(Trans);
            transToDespawn.gameObject.SetActive(false);
        }

        /// <summary>Despawns every spawned clone of the prefab that transToDespawn was cloned from (or of
        /// transToDespawn itself when it is that prefab).</summary>
        public static void DespawnAllOfPrefab(Transform transToDespawn)
        {
            if (transToDespawn == null) return;
            Transform prefab;
            if (!prefabOf.TryGetValue(transToDespawn, out prefab)) prefab = transToDespawn;
            List<Transform> list;
            if (!clonesByPrefab.TryGetValue(prefab, out list)) return;
            foreach (Transform clone in list.ToArray()) Despawn(clone);
        }

        /// <summary>Despawns every spawned clone of every prefab.</summary>
        public static void DespawnAllPrefabs()
        {
            foreach (Transform clone in new List<Transform>(prefabOf.Keys)) Despawn(clone);
        }

        static Transform TakeDespawned(Transform prefab)
        {
            List<Transform> list;
            if (!clonesByPrefab.TryGetValue(prefab, out list)) return null;
            Prune(list);
            foreach (Transform clone in list)
            {
                if (despawned.Remove(clone)) return clone;
            }
            return null;
        }

        // Forgets clones that were destroyed (for example with their scene).
        static void Prune(List<Transform> list)
        {
            for (int i = list.Count - 1; i >= 0; i--)
            {
                Transform c = list[i];
                if (c != null) continue;
                list.RemoveAt(i);
                prefabOf.Remove(c);
                despawned.Remove(c);
            }
        }

        static void Hook()
        {
            if (hooked) return;
            hooked = true;
            EngineLoop.OnReset += Reset;
        }

        static void Reset()
        {
            clonesByPrefab.Clear();
            prefabOf.Clear();
            despawned.Clear();
            trans = null;
            EngineLoop.OnReset -= Reset;
            hooked = false;
        }
    }
}
