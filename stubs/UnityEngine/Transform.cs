// Stand-in for the Unity engine: Transform, the place of a GameObject in the hierarchy (no geometry).
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Only the hierarchy: a child belongs to the scene of its root and is destroyed with its parent.
	/// </summary>
	public class Transform : UnityEngine.Component
	{
		private Transform _parent;
		private readonly List<Transform> _children = new List<Transform>();

		public Transform parent
		{
			get { return _parent; }
			set { SetParent(value, true); }
		}

		public int childCount
		{
			get { return _children.Count; }
		}

		public Transform GetChild(int index)
		{
			return _children[index];
		}

		public void SetParent(Transform parent)
		{
			SetParent(parent, true);
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			for (Transform t = parent; t != null; t = t._parent)
			{
				if (t == this)
				{
					Debug.LogError("Cannot make " + name + " a child of itself or of one of its children.");
					return;
				}
			}
			SceneManagement.SceneData scene = gameObject.scene;
			if (_parent != null)
			{
				_parent._children.Remove(this);
			}
			else
			{
				gameObject.ownScene = null;
			}
			_parent = parent;
			if (parent != null)
			{
				parent._children.Add(this);
			}
			else
			{
				// A detached child stays in the scene its old root was in.
				gameObject.ownScene = scene;
			}
			Player.AwakeHierarchy(gameObject);
		}

		internal void Detach()
		{
			if (_parent != null)
			{
				_parent._children.Remove(this);
				_parent = null;
			}
		}

		internal Transform[] Children()
		{
			return _children.ToArray();
		}
	}
}
