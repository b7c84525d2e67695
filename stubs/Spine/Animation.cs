// Stand-in for the Spine runtime: a named animation with a length and bone positions over time.
using System;
using System.Collections.Generic;

namespace Spine
{
	public class Animation
	{
		private readonly Dictionary<string, List<float[]>> _keys = new Dictionary<string, List<float[]>>();

		public Animation(string name, float duration)
		{
			Name = name;
			Duration = duration;
		}

		public string Name { get; private set; }

		/// <summary>Length in seconds.</summary>
		public float Duration { get; private set; }

		/// <summary>
		/// The bone stands at (x, y) at <paramref name="time"/>; between keys it moves in a straight
		/// line, before the first and after the last it holds still.
		/// </summary>
		public Animation AddKey(string boneName, float time, float x, float y)
		{
			List<float[]> keys;
			if (!_keys.TryGetValue(boneName, out keys))
			{
				keys = new List<float[]>();
				_keys[boneName] = keys;
			}
			int index = keys.FindIndex(k => k[0] > time);
			keys.Insert(index < 0 ? keys.Count : index, new float[] { time, x, y });
			return this;
		}

		/// <summary>Poses the keyed bones of the skeleton at <paramref name="time"/>.</summary>
		internal void Apply(Skeleton skeleton, float time)
		{
			foreach (KeyValuePair<string, List<float[]>> pair in _keys)
			{
				Bone bone = skeleton.FindBone(pair.Key);
				if (bone == null)
				{
					continue;
				}
				List<float[]> keys = pair.Value;
				int next = keys.FindIndex(k => k[0] > time);
				if (next <= 0)
				{
					float[] key = next == 0 ? keys[0] : keys[keys.Count - 1];
					bone.WorldX = key[1];
					bone.WorldY = key[2];
					continue;
				}
				float[] a = keys[next - 1];
				float[] b = keys[next];
				float f = (time - a[0]) / (b[0] - a[0]);
				bone.WorldX = a[1] + (b[1] - a[1]) * f;
				bone.WorldY = a[2] + (b[2] - a[2]) * f;
			}
		}
	}
}
