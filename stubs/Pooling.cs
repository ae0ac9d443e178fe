// Stand-in for the PoolingSystem and ObjectPool plug-ins: one pooled GameObject, with an AudioSource, per pool name;
// a pool kept per prefab.
using System.Collections.Generic;
using UnityEngine;

public class PoolingSystem : MonoBehaviour
{
    public static PoolingSystem Instance { get; private set; }
    readonly Dictionary<string, GameObject> pools = new Dictionary<string, GameObject>();

    void Awake() { Instance = this; }

    public GameObject InstantiateAPS(string itemName)
    {
        GameObject item;
        if (!pools.TryGetValue(itemName, out item) || !item)
        {
            item = new GameObject(itemName);
            item.transform.parent = transform;
            item.AddComponent<AudioSource>();
            pools[itemName] = item;
        }
        return item;
    }
}

public static class ObjectPoolExtensions
{
    static readonly Dictionary<Component, List<Component>> pools = new Dictionary<Component, List<Component>>();

    public static void CreatePool<T>(this T prefab) where T : Component
    {
        if (!pools.ContainsKey(prefab)) pools[prefab] = new List<Component>();
    }
}
