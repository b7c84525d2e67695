/// <summary>
/// The logged-in player: the local user id and the restaurant name the player chose.
/// </summary>
public class GameBaseUserData
{
	public string userId;
	public string restaurantName;
}
