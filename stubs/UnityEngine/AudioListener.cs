// Stand-in for the Unity engine: AudioListener (nothing is heard).
namespace UnityEngine
{
	public sealed class AudioListener : UnityEngine.Component
	{
	}
}
