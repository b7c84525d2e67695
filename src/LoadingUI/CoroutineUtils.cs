using UnityEngine;

/// <summary>
/// A behaviour kept across scene loads, so plain classes can run coroutines on it.
/// </summary>
public class CoroutineUtils : MonoBehaviour
{
	private static CoroutineUtils _instance;

	public static CoroutineUtils Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject gameObject = new GameObject("CoroutineUtils");
				GameObject.DontDestroyOnLoad(gameObject);
				_instance = gameObject.AddComponent<CoroutineUtils>();
			}
			return _instance;
		}
	}
}
