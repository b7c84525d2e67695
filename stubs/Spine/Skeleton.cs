// Stand-in for the Spine runtime: the posed bones of one skeleton instance.
using System.Collections.Generic;

namespace Spine
{
	public class Skeleton
	{
		private readonly List<Bone> _bones = new List<Bone>();

		public Skeleton(SkeletonData data)
		{
			Data = data;
			foreach (SkeletonData.BoneData boneData in data.bones)
			{
				_bones.Add(new Bone(boneData.name));
			}
			SetToSetupPose();
		}

		public SkeletonData Data { get; private set; }

		/// <summary>The bone of that name, or null.</summary>
		public Bone FindBone(string boneName)
		{
			return _bones.Find(b => b.Name == boneName);
		}

		public void SetToSetupPose()
		{
			for (int i = 0; i < _bones.Count; i++)
			{
				_bones[i].WorldX = Data.bones[i].x;
				_bones[i].WorldY = Data.bones[i].y;
			}
		}
	}
}
