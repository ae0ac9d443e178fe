using UnityEngine;

// the scene's one T, created when there is none
public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour
{
	static T instance;

	public static T Instance
	{
		get
		{
			if (!instance) instance = FindObjectOfType<T>();
			if (!instance)
			{
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
				DontDestroyOnLoad(instance);
			}
			return instance;
		}
	}
}
