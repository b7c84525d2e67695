using System;
using Facebook.Unity;
using UnityEngine;

/// <summary>
/// The Facebook account (table "facebook"). Sign-in is not available in this build: a login
/// attempt fails and raises LoginFailEvent.
/// </summary>
public class FacebookManager : DataHandler<FacebookManager>
{
	public event Action LoginFailEvent;

	protected override void OnInit()
	{
		_tableName = "facebook";
		ReloadUserData();
	}

	/// <summary>
	/// Initializes the account SDK the first time, then only marks the app active.
	/// </summary>
	public void InitOrActivate()
	{
		if (FB.IsInitialized)
		{
			FB.ActivateApp();
		}
		else
		{
			FB.Init(FB.ActivateApp);
		}
	}

	public void Login()
	{
		Debug.Log("Facebook login: not signed in");
		if (LoginFailEvent != null)
		{
			LoginFailEvent();
		}
	}
}
