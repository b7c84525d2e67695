using System;
using Unity.Notifications.Android;

/// <summary>
/// The device's local notifications: a reminder to come back, scheduled when the game loses focus
/// and dropped when the player is back.
/// </summary>
public class NotificationManager : SingletonData<NotificationManager>
{
	private const string ChannelId = "login";

	/// <summary>Hours after the game loses focus at which the reminder fires.</summary>
	private const int LoginReminderHours = 24;

	/// <summary>
	/// At start: notifications left in the tray are cleared, the player is here.
	/// </summary>
	public void Awake()
	{
		AndroidNotificationCenter.CancelAllDisplayedNotifications();
	}

	/// <summary>
	/// Creates the reminders' channel (once per install).
	/// </summary>
	public void Register()
	{
		AndroidNotificationCenter.RegisterNotificationChannel(new AndroidNotificationChannel(ChannelId, Common.LocalizedStringForKey("LoginNotificationChannel", false), Common.LocalizedStringForKey("LoginNotificationChannel", false), Importance.Default));
	}

	/// <summary>
	/// The player has logged in: reminders scheduled earlier are dropped.
	/// </summary>
	public void HandleLogin()
	{
		AndroidNotificationCenter.CancelAllScheduledNotifications();
	}

	/// <summary>
	/// True when the channel is registered and the user has not turned it off.
	/// </summary>
	public bool GetNotificationsAllowed()
	{
		return AndroidNotificationCenter.GetNotificationChannel(ChannelId).Enabled;
	}

	/// <summary>
	/// Schedules the one reminder, replacing any earlier one.
	/// </summary>
	public void ScheduleLogin()
	{
		AndroidNotificationCenter.CancelAllScheduledNotifications();
		AndroidNotification notification = new AndroidNotification(Common.LocalizedStringForKey("LoginNotificationTitle", false), Common.LocalizedStringForKey("LoginNotificationText", false), DateTime.Now.AddHours(LoginReminderHours));
		AndroidNotificationCenter.SendNotification(notification, ChannelId);
	}
}
