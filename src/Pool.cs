/*
 * Keeps a fixed set of inactive copies of one prefab. CreatePool must run first; GetObject then
 * activates and returns the first inactive copy, or a fresh one in place of a destroyed copy, or
 * null when all copies are in use.
 */
using UnityEngine;

public class Pool : MonoBehaviour
{
	GameObject[] ObjectPool;

	GameObject ObjectToPool;

	public void CreatePool(GameObject ObjectToPool, int numberOfObjects)
	{
		ObjectPool=new GameObject[numberOfObjects];

		this.ObjectToPool=ObjectToPool;

		for(int i=0;i<ObjectPool.Length;i++)
		{
			ObjectPool[i]=GameObject.Instantiate(ObjectToPool) as GameObject;

			ObjectPool[i].SetActive(false);
		}
		
	}

	public GameObject GetObject()
	{
		for(int i=0;i<ObjectPool.Length;i++)
		{
			if(ObjectPool[i])
			{
				if(ObjectPool[i].activeSelf==false)
				{
					ObjectPool[i].SetActive(true);

					return ObjectPool[i];
				}
			}
			else
			{
				// A destroyed entry is free: it is replaced with a fresh copy, which is handed out.
				ObjectPool[i]=GameObject.Instantiate(ObjectToPool) as GameObject;

				ObjectPool[i].SetActive(true);

				return ObjectPool[i];
			}
		}

		return null;
	}

}
