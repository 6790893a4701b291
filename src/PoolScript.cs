using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pool of copies of one prefab. GetInstance turns on an unused copy, makes a new one while fewer
/// than MaxCount exist, and returns null when all are in use.
/// </summary>
public class PoolScript : MonoBehaviour
{
    private GameObject PrefabObj;
    private int MaxCount;
    private List<GameObject> PoolList = new List<GameObject>();

    // The callers' last argument is not used by this pool.
    public static PoolScript GetObjectPool(GameObject prefab, int max_count, int init_count, int n)
    {
        GameObject obj = new GameObject("Pool_" + prefab.name);
        PoolScript pool = obj.AddComponent<PoolScript>();
        pool.PrefabObj = prefab;
        pool.MaxCount = max_count;

        for (int i = 0; i < init_count; i++)
        {
            pool.CreateInstance().SetActive(false);
        }

        return pool;
    }

    public GameObject GetInstance()
    {
        foreach (GameObject obj in PoolList)
        {
            if (!obj.activeSelf)
            {
                obj.SetActive(true);
                return obj;
            }
        }

        if (PoolList.Count < MaxCount)
        {
            return CreateInstance();
        }

        return null;
    }

    GameObject CreateInstance()
    {
        GameObject obj = Instantiate(PrefabObj, transform);
        PoolList.Add(obj);
        return obj;
    }
}
