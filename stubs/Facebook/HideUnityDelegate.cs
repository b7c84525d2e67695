// Stand-in for the Facebook SDK: called when a Facebook view hides or shows the game.
namespace Facebook.Unity
{
	public delegate void HideUnityDelegate(bool isUnityShown);
}
