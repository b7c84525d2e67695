// Stand-in for the Unity engine: AudioClip, a blank clip of a length in seconds.
namespace UnityEngine
{
	public sealed class AudioClip : UnityEngine.Object
	{
		public float length { get; set; }
	}
}
