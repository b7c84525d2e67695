/// <summary>
/// The scene kinds: SceneTypeNone or SceneTypeEdu.
/// </summary>
public enum GlobalSceneType
{
	SceneTypeNone,
	SceneTypeEdu
}
