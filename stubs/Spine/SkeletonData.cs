// Stand-in for the Spine runtime: a skeleton's data (bones in their setup pose, named animations).
using System;
using System.Collections.Generic;

namespace Spine
{
	/// <summary>
	/// Built in code: <c>var data = new SkeletonData("locus1"); data.AddBone("locus1", 0, 0);
	/// data.AddAnimation("fly", 1.2f).AddKey("locus1", 1.2f, 300, 900);</c>. Positions are in
	/// skeleton space.
	/// </summary>
	public class SkeletonData
	{
		internal readonly List<BoneData> bones = new List<BoneData>();
		private readonly List<Animation> _animations = new List<Animation>();

		public SkeletonData(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }

		public IEnumerable<Animation> Animations
		{
			get { return _animations; }
		}

		/// <summary>Adds a bone at its setup-pose position.</summary>
		public void AddBone(string name, float x, float y)
		{
			bones.Add(new BoneData { name = name, x = x, y = y });
		}

		public Animation AddAnimation(string name, float duration)
		{
			Animation animation = new Animation(name, duration);
			_animations.Add(animation);
			return animation;
		}

		/// <summary>The animation of that name, or null.</summary>
		public Animation FindAnimation(string animationName)
		{
			return _animations.Find(a => a.Name == animationName);
		}

		internal sealed class BoneData
		{
			public string name;
			public float x;
			public float y;
		}
	}
}
