// Stand-in for FairyGUI: a pool of objects by resource URL.
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
	public class GObjectPool
	{
		readonly Dictionary<string, Queue<GObject>> _pool = new Dictionary<string, Queue<GObject>>();

		// The manager transform would hold the pooled objects' display objects; there are none here.
		public GObjectPool(Transform manager)
		{
		}

		public GObject GetObject(string url)
		{
			Queue<GObject> queue;
			if (_pool.TryGetValue(url, out queue) && queue.Count > 0)
			{
				return queue.Dequeue();
			}
			return UIPackage.CreateObjectFromURL(url);
		}

		public void ReturnObject(GObject obj)
		{
			string url = obj.resourceURL;
			if (url == null)
			{
				return;
			}
			Queue<GObject> queue;
			if (!_pool.TryGetValue(url, out queue))
			{
				queue = new Queue<GObject>();
				_pool[url] = queue;
			}
			queue.Enqueue(obj);
		}

		public void Clear()
		{
			foreach (Queue<GObject> queue in _pool.Values)
			{
				foreach (GObject obj in queue)
				{
					obj.Dispose();
				}
			}
			_pool.Clear();
		}
	}
}
