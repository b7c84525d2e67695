using System.Collections.Generic;
using UnityEngine;
using FairyGUI;

namespace Spine.Unity
{
	/// <summary>
	/// Builds Spine skeletons shown inside FairyGUI graphs. A skeleton's data is read once from
	/// res/Spine/&lt;name&gt;.json: its bones' setup positions and its named animations, each with a
	/// duration and its bones' keys as [time, x, y] (skeleton space, y up).
	/// </summary>
	public static class SkeletonAnimation_Init
	{
		private static readonly Dictionary<string, SkeletonData> _dataCache = new Dictionary<string, SkeletonData>();

		/// <summary>
		/// A new skeleton of that name in the graph's place (replacing what the graph showed); it
		/// starts its first animation, looping or not.
		/// </summary>
		public static SkeletonAnimation getSkeletonAnimationGGraph(string name, float scale, GGraph graph, bool loop)
		{
			SkeletonData data = LoadSkeletonData(name, scale);
			SkeletonAnimation skeletonAnimation = SkeletonAnimation.NewSkeletonAnimationGameObject(data);
			foreach (Animation animation in data.Animations)
			{
				skeletonAnimation.AnimationState.SetAnimation(0, animation.Name, loop);
				break;
			}
			graph.SetNativeObject(new GoWrapper(skeletonAnimation.gameObject));
			return skeletonAnimation;
		}

		private static SkeletonData LoadSkeletonData(string name, float scale)
		{
			string cacheKey = name + "@" + scale;
			SkeletonData data;
			if (_dataCache.TryGetValue(cacheKey, out data))
			{
				return data;
			}
			TextAsset asset = Resources.Load<TextAsset>("Spine/" + name);
			if (asset == null)
			{
				throw new System.ArgumentException("No skeleton data named " + name, "name");
			}
			Dictionary<string, object> json = JsonParse.DeserializeObject<Dictionary<string, object>>(asset.text);
			data = new SkeletonData(name);
			foreach (KeyValuePair<string, object> bone in json.dictionaryValue("bones"))
			{
				List<object> position = (List<object>)bone.Value;
				data.AddBone(bone.Key, position[0].toFloat() * scale, position[1].toFloat() * scale);
			}
			foreach (KeyValuePair<string, object> item in json.dictionaryValue("animations"))
			{
				Dictionary<string, object> animationJson = (Dictionary<string, object>)item.Value;
				Animation animation = data.AddAnimation(item.Key, animationJson.floatValue("duration"));
				foreach (KeyValuePair<string, object> boneKeys in animationJson.dictionaryValue("bones"))
				{
					foreach (object entry in (List<object>)boneKeys.Value)
					{
						List<object> keyframe = (List<object>)entry;
						animation.AddKey(boneKeys.Key, keyframe[0].toFloat(), keyframe[1].toFloat() * scale, keyframe[2].toFloat() * scale);
					}
				}
			}
			_dataCache[cacheKey] = data;
			return data;
		}
	}
}
