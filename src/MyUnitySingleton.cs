/*
 * Keeps one instance that persists across scene loads; any later copy destroys its own GameObject
 * in Awake before it can replace the first.
 */
using UnityEngine;

public class MyUnitySingleton : MonoBehaviour 
{
	private static MyUnitySingleton instance = null;

	public static MyUnitySingleton GetInstance()
	{
		return instance;
	}

	void Awake()
	{
		if(instance != null && instance != this)
		{
			Destroy(gameObject);
			return;
		}
		else
		{
			instance = this;
		}
		DontDestroyOnLoad(gameObject);
	}

}
