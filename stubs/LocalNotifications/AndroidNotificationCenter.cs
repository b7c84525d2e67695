// Stand-in for the device's local notifications (Unity's mobile notifications, Android side): it keeps the channels (in a file, as the device keeps them across runs) and the scheduled notifications, and logs what it schedules; nothing is shown.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace Unity.Notifications.Android
{
	public enum Importance
	{
		None,
		Low,
		Default,
		High
	}

	public struct AndroidNotificationChannel
	{
		public string Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public Importance Importance { get; set; }

		public AndroidNotificationChannel(string id, string name, string description, Importance importance)
		{
			Id = id;
			Name = name;
			Description = description;
			Importance = importance;
		}

		/// <summary>False for a channel that is not registered or that the user turned off.</summary>
		public bool Enabled
		{
			get { return Id != null && Importance != Importance.None; }
		}
	}

	public struct AndroidNotification
	{
		public string Title;
		public string Text;
		public DateTime FireTime;

		public AndroidNotification(string title, string text, DateTime fireTime)
		{
			Title = title;
			Text = text;
			FireTime = fireTime;
		}
	}

	public static class AndroidNotificationCenter
	{
		private static Dictionary<string, AndroidNotificationChannel> _channels;
		private static readonly Dictionary<int, AndroidNotification> _scheduled = new Dictionary<int, AndroidNotification>();
		private static int _lastId = 0;

		private static string ChannelsFile
		{
			get { return Path.Combine(Application.persistentDataPath, "LocalNotificationChannels.json"); }
		}

		private static Dictionary<string, AndroidNotificationChannel> Channels
		{
			get
			{
				if (_channels == null)
				{
					_channels = File.Exists(ChannelsFile)
						? JsonSerializer.Deserialize<Dictionary<string, AndroidNotificationChannel>>(File.ReadAllText(ChannelsFile))
						: new Dictionary<string, AndroidNotificationChannel>();
				}
				return _channels;
			}
		}

		public static void RegisterNotificationChannel(AndroidNotificationChannel channel)
		{
			Channels[channel.Id] = channel;
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(ChannelsFile, JsonSerializer.Serialize(Channels));
			Debug.Log("LocalNotifications: channel " + channel.Id + " registered");
		}

		public static AndroidNotificationChannel GetNotificationChannel(string channelId)
		{
			AndroidNotificationChannel channel;
			Channels.TryGetValue(channelId, out channel);
			return channel;
		}

		public static int SendNotification(AndroidNotification notification, string channelId)
		{
			if (!Channels.ContainsKey(channelId))
			{
				throw new ArgumentException("no notification channel " + channelId);
			}
			int id = ++_lastId;
			// Notifications are only stored and logged: unlike the device, this stub never fires
			// one when its FireTime passes.
			_scheduled[id] = notification;
			Debug.Log(string.Format("LocalNotifications: scheduled #{0} on {1} at {2:u}: {3} / {4}", id, channelId, notification.FireTime.ToUniversalTime(), notification.Title, notification.Text));
			return id;
		}

		public static void CancelAllScheduledNotifications()
		{
			Debug.Log("LocalNotifications: " + _scheduled.Count + " scheduled cancelled");
			_scheduled.Clear();
		}

		public static void CancelAllDisplayedNotifications()
		{
			// Only logs: unlike the plug-in, which removes the app's shown notifications from the
			// status bar, nothing is cleared here.
			Debug.Log("LocalNotifications: displayed notifications cleared");
		}
	}
}
