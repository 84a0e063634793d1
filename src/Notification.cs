using UnityEngine;
using System;
using VoxelBusters.NativePlugins;

/// <summary>
/// The daily fact reminder; it keeps the id of its one local notification in PlayerPrefs.
/// </summary>
public class Notification {

	private const string NOTIFICATION_KEY = "REMINDER_NOTIFICATION";

	private static Notification instance;

	public static Notification GetInstance() {
		if (instance == null) {
			instance = new Notification ();
		}
		return instance;
	}

	public bool HasNotification {
		get { return PlayerPrefs.HasKey (NOTIFICATION_KEY); }
	}

	public void RegisterNotificationTypes() {
		NPBinding.NotificationService.RegisterNotificationTypes (NotificationType.Alert | NotificationType.Badge | NotificationType.Sound);
	}

	public void SetNotification(DateTime fireDate, eNotificationRepeatInterval repeatInterval) {
		CrossPlatformNotification notification = new CrossPlatformNotification ();
		notification.AlertBody = GoatFacts.get ();
		notification.FireDate = fireDate;
		notification.RepeatInterval = repeatInterval;
		PlayerPrefs.SetString (NOTIFICATION_KEY, NPBinding.NotificationService.ScheduleLocalNotification (notification));
	}

	/// <summary>
	/// Cancels the reminder only; the alarm's notification stays.
	/// </summary>
	public void DisableNotifications() {
		NPBinding.NotificationService.CancelLocalNotification (PlayerPrefs.GetString (NOTIFICATION_KEY));
		PlayerPrefs.DeleteKey (NOTIFICATION_KEY);
	}
}
