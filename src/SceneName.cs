/// <summary>
/// Scenes by build index: the code casts build indexes to this enum and back. HomeScene is the
/// name the loading flow gives the main scene, which is the education scene, so both names share
/// its index.
/// </summary>
public enum SceneName
{
	LoadingScene = 1,
	EducationScene = 2,
	HomeScene = 2,
	OriginScene = 3
}
