using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pool of copies of one prefab. GetInstance turns on an unused copy, makes a new one while fewer
/// than MaxCount exist, and returns null when all are in use. Every TrimInterval seconds unused
/// copies above InitCount are destroyed.
/// </summary>
public class PoolScript : MonoBehaviour
{
	private GameObject PrefabObj;
	private int MaxCount;
	private int InitCount;
	private float TrimInterval;
	private List<GameObject> PoolList = new List<GameObject>();

	public static PoolScript GetObjectPool(GameObject prefab, int max_count, int init_count, int trim_interval)
	{
		GameObject obj = new GameObject("Pool_" + prefab.name);
		PoolScript pool = obj.AddComponent<PoolScript>();
		pool.PrefabObj = prefab;
		pool.MaxCount = max_count;
		pool.InitCount = init_count;
		pool.TrimInterval = trim_interval;

		for (int i = 0; i < init_count; i++)
		{
			pool.CreateInstance().SetActive(false);
		}
		pool.StartCoroutine(pool.TrimLoop());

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

	IEnumerator TrimLoop()
	{
		while (true)
		{
			yield return new WaitForSeconds(TrimInterval);

			for (int i = PoolList.Count - 1; i >= 0 && PoolList.Count > InitCount; i--)
			{
				if (!PoolList[i].activeSelf)
				{
					Destroy(PoolList[i]);
					PoolList.RemoveAt(i);
				}
			}
		}
	}
}
