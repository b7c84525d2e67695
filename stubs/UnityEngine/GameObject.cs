// Stand-in for the Unity engine: GameObject, a named holder of components in a scene.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public sealed class GameObject : UnityEngine.Object
	{
		internal readonly List<Component> components = new List<Component>();

		/// <summary>The scene of a root object; null for a child and for a prefab asset.</summary>
		internal SceneData ownScene;

		/// <summary>How a prefab asset or a clone of one is made (null for other objects).</summary>
		internal Action<GameObject> build;

		internal bool pendingDestroy;
		private bool _destroying;
		private bool _activeSelf = true;

		/// <summary>
		/// A new object belongs to the active scene; one made while a prefab asset is built belongs
		/// to no scene.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			Transform t = new Transform();
			t.gameObject = this;
			components.Add(t);
			transform = t;
			if (!Player.BuildingAsset)
			{
				ownScene = SceneManager.ActiveOrUntitled();
				Player.objects.Add(this);
			}
		}

		public Transform transform { get; private set; }

		public bool activeSelf
		{
			get { return _activeSelf; }
		}

		public bool activeInHierarchy
		{
			get
			{
				Transform parent = transform.parent;
				return _activeSelf && (parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		internal GameObject Root
		{
			get
			{
				Transform parent = transform.parent;
				return parent == null ? this : parent.gameObject.Root;
			}
		}

		/// <summary>The scene of the root: null for a prefab asset.</summary>
		internal SceneData scene
		{
			get { return Root.ownScene; }
		}

		internal bool PendingDestroy
		{
			get
			{
				Transform parent = transform.parent;
				return pendingDestroy || (parent != null && parent.gameObject.PendingDestroy);
			}
		}

		public void SetActive(bool value)
		{
			if (_activeSelf == value)
			{
				return;
			}
			_activeSelf = value;
			if (value)
			{
				Player.AwakeHierarchy(this);
			}
			else
			{
				foreach (MonoBehaviour behaviour in Behaviours(true))
				{
					behaviour.StopAllCoroutines();
				}
			}
		}

		/// <summary>
		/// Adds the component. A MonoBehaviour of an active object in a scene gets Awake here (during
		/// a scene or prefab build, when the build is over, as Unity does after deserializing).
		/// </summary>
		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform))
			{
				return transform;
			}
			Component component = (Component)Activator.CreateInstance(componentType, true);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour && scene != null)
			{
				Player.behaviours.Add(behaviour);
				Player.TryAwake(behaviour);
			}
			return component;
		}

		/// <summary>The first component that is a T (a class, a base class or an interface).</summary>
		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found && !component.destroyed)
				{
					return found;
				}
			}
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in components)
			{
				if (type.IsInstanceOfType(component) && !component.destroyed)
				{
					return component;
				}
			}
			return null;
		}

		/// <summary>
		/// Calls the method of that name on every MonoBehaviour of this object: with the value when it
		/// takes one parameter, with nothing when it takes none. An error is logged when none has it.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in Behaviours(false))
			{
				received |= behaviour.Invoke(methodName, value);
			}
			if (!received)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		/// <summary>The first active object of that name in the loaded scenes, or null.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject gameObject in Player.objects)
			{
				if (gameObject.name == name && !gameObject.destroyed && gameObject.scene != null && gameObject.activeInHierarchy)
				{
					return gameObject;
				}
			}
			return null;
		}

		/// <summary>The MonoBehaviours of this object (and of its descendants when asked).</summary>
		internal List<MonoBehaviour> Behaviours(bool withChildren)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (Component component in components)
			{
				if (component is MonoBehaviour behaviour && !behaviour.destroyed)
				{
					list.Add(behaviour);
				}
			}
			if (withChildren)
			{
				foreach (Transform child in transform.Children())
				{
					list.AddRange(child.gameObject.Behaviours(true));
				}
			}
			return list;
		}

		/// <summary>A clone in the active scene, made by the prefab's build (or by adding the same component types).</summary>
		internal GameObject Clone()
		{
			GameObject clone = new GameObject(name + "(Clone)");
			clone.build = build;
			Player.WithDeferredAwake(delegate
			{
				if (build != null)
				{
					build(clone);
					return;
				}
				foreach (Component component in components.ToArray())
				{
					if (!(component is Transform))
					{
						clone.AddComponent(component.GetType());
					}
				}
			});
			return clone;
		}

		/// <summary>OnDestroy for every awakened behaviour, then the children, then the object is gone.</summary>
		internal void DestroyNow()
		{
			if (destroyed || _destroying)
			{
				return;
			}
			_destroying = true;
			foreach (MonoBehaviour behaviour in Behaviours(false))
			{
				behaviour.DestroyNow();
			}
			foreach (Transform child in transform.Children())
			{
				child.gameObject.DestroyNow();
			}
			transform.Detach();
			foreach (Component component in components)
			{
				component.destroyed = true;
			}
			destroyed = true;
			Player.objects.Remove(this);
		}
	}
}
