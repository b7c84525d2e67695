// Stand-in for the Spine runtime: a bone of a skeleton, with its current position.
namespace Spine
{
	public class Bone
	{
		internal Bone(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }

		/// <summary>Current position in skeleton space (the skeleton's GameObject places it).</summary>
		public float WorldX { get; internal set; }

		public float WorldY { get; internal set; }
	}
}
