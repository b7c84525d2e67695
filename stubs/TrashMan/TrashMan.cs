// Stand-in for TrashMan (object pooling): the pool component, reached through its static instance.
using UnityEngine;

/// <summary>
/// The component of the TrashManObject prefab: the object that wakes up last is the pool (the game
/// clears <see cref="instance"/> when it destroys it).
/// </summary>
public class TrashMan : MonoBehaviour
{
	public static TrashMan instance;

	protected void Awake()
	{
		instance = this;
	}

	protected void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}
}
