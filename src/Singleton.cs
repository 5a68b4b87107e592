using UnityEngine;

/// <summary>
/// Gives the one live T: the one in the scene, or, when there is none, a new object holding a T.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	// Set once the game is quitting, so that no new object is made while the scene is torn down.
	protected static bool applicationIsQuitting = false;

	public static T Instance
	{
		get
		{
			if (applicationIsQuitting)
			{
				return null;
			}
			if (!instance)
			{
				instance = FindObjectOfType<T>();
				if (!instance)
				{
					GameObject singleton = new GameObject(typeof(T).Name);
					instance = singleton.AddComponent<T>();
					DontDestroyOnLoad(singleton);
				}
			}
			return instance;
		}
	}
}
