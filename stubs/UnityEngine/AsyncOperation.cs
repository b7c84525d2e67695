// Stand-in for the Unity engine: AsyncOperation, work the player finishes on a later frame.
namespace UnityEngine
{
	/// <summary>Done when the player has finished the work; a coroutine that yields it waits until then.</summary>
	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}
}
