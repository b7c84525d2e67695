using System;
using UnityEngine;

/// <summary>
/// Login and the player's base data (table "userBase"). Login is local: the user id is made on
/// the first login, kept as userHashId in the user defaults, and reused after.
/// </summary>
public class UserBaseDataHandler : DataHandler<UserBaseDataHandler>
{
	public const string UserHashIdKey = "userHashId";

	public GameBaseUserData GameBaseUserData { get; private set; }

	public event Action LoginEndEvent;
	public event Action FacebookLoginFailEvent;
	public event Action FacebookLoginEndEvent;

	protected override void OnInit()
	{
		_tableName = "userBase";
		ReloadUserData();
	}

	public void LoginStart()
	{
		string userId = Common.StringFromUserDefaults(UserHashIdKey);
		if (string.IsNullOrEmpty(userId))
		{
			userId = Guid.NewGuid().ToString("N");
			Common.SetStringToUserDefaults(userId, UserHashIdKey);
		}
		GameBaseUserData = new GameBaseUserData()
		{
			userId = userId,
			restaurantName = GetUserData("restaurantName").toString(),
		};
		Debug.Log("Login user id: " + userId);

		if (LoginEndEvent != null)
		{
			LoginEndEvent();
		}
	}

	public void UpdateRestaurantName(string name)
	{
		GameBaseUserData.restaurantName = name;
		SetUserData("restaurantName", name);
	}

	public override void ReloadData()
	{
		base.ReloadData();
		if (GameBaseUserData != null)
		{
			GameBaseUserData.restaurantName = GetUserData("restaurantName").toString();
		}
	}
}
