// Stand-in for the ClockStone Audio Toolkit: a MonoBehaviour of which one instance is the singleton.
using UnityEngine;

namespace ClockStone
{
	/// <summary>The first instance to wake up is the singleton, until it is destroyed.</summary>
	public abstract class SingletonMonoBehaviour<T> : MonoBehaviour where T : SingletonMonoBehaviour<T>
	{
		private static T _instance;

		/// <summary>The singleton; logs an error and gives null when there is none.</summary>
		public static T Instance
		{
			get
			{
				if (_instance == null)
				{
					Debug.LogError("No instance of " + typeof(T).Name + " exists.");
				}
				return _instance;
			}
		}

		/// <summary>The singleton, or null when there is none.</summary>
		public static T DoesInstanceExist()
		{
			return _instance;
		}

		protected virtual void Awake()
		{
			if (_instance == null)
			{
				_instance = (T)this;
			}
		}

		protected virtual void OnDestroy()
		{
			if (_instance == this)
			{
				_instance = null;
			}
		}
	}
}
