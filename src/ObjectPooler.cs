/*
 * Keeps a list of instances of one prefab and hands out an inactive one instead of creating a new
 * object each time.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectPooler : MonoBehaviour
{
	public GameObject pooledObject;
	private List<GameObject> pooledObjects;
	public int pooledAmount = 20;
	public bool willGrow = true;

	#region Unity Methods

	void Awake()
	{
	}

	void Start()
	{
		// The list exists only after Start, which fills it with pooledAmount deactivated copies.
		pooledObjects = new List<GameObject>();
		for (int i = 0; i < pooledAmount; i++)
		{
			GameObject obj = (GameObject)Instantiate(pooledObject);
			obj.SetActive(false);
			pooledObjects.Add(obj);
		}
	}

	#endregion

	#region Methods
	public GameObject GetPooledObject()
	{
		for (int i = 0; i < pooledObjects.Count; i++)
		{
			// Returned objects stay inactive, so the caller must activate one, or the same object
			// comes back on the next call.
			if (!pooledObjects[i].activeInHierarchy)
			{
				return pooledObjects[i];
			}
		}


		//GameObject WillGrow?
		if (willGrow)
		{
			GameObject obj = (GameObject)Instantiate(pooledObject);
			pooledObjects.Add(obj);
			return obj;
		}
		// The pool is exhausted and growth is disabled.
		return null;
	}
	#endregion

}
