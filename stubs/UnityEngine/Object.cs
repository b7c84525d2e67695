// Stand-in for the Unity engine: UnityEngine.Object, the base of every engine object.
using System;

namespace UnityEngine
{
	/// <summary>
	/// An engine object. As in Unity, a destroyed object compares equal to null (== null, != null,
	/// implicit bool), although the C# reference is still there.
	/// </summary>
	public class Object
	{
		private string _name;

		/// <summary>Set when the object has really been destroyed (after OnDestroy).</summary>
		internal bool destroyed;

		public virtual string name
		{
			get { return _name; }
			set { _name = value; }
		}

		public HideFlags hideFlags { get; set; }

		/// <summary>
		/// A GameObject (or a component of one) is cloned as a new GameObject named "name(Clone)" in
		/// the active scene; for a component, the same-typed component of the clone is returned.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			if (original == null)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			if (original is GameObject gameObject)
			{
				return (T)(Object)gameObject.Clone();
			}
			if (original is Component component)
			{
				GameObject clone = component.gameObject.Clone();
				return (T)(Object)clone.GetComponent(component.GetType());
			}
			Object copy = (Object)original.MemberwiseClone();
			copy.name = original.name + "(Clone)";
			return (T)copy;
		}

		/// <summary>
		/// The object stops getting Update at once; it is destroyed (OnDestroy) at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj == null)
			{
				return;
			}
			Player.QueueDestroy(obj);
		}

		/// <summary>Moves the root of the object's GameObject out of the scenes that get unloaded.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject gameObject = target as GameObject;
			if (target is Component component)
			{
				gameObject = component.gameObject;
			}
			if (gameObject == null)
			{
				return;
			}
			GameObject root = gameObject.Root;
			if (root.ownScene != null)
			{
				root.ownScene = SceneManagement.SceneManager.dontDestroyOnLoadScene;
			}
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = x is null || x.destroyed;
			bool yNull = y is null || y.destroyed;
			if (xNull || yNull)
			{
				return xNull && yNull;
			}
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public static implicit operator bool(Object exists)
		{
			return exists != null;
		}

		public override bool Equals(object other)
		{
			if (other is Object obj)
			{
				return this == obj;
			}
			return other == null && destroyed;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return destroyed ? "null" : name + " (" + GetType().FullName + ")";
		}
	}
}
