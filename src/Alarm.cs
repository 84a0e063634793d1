using UnityEngine;
using System;
using VoxelBusters.NativePlugins;

/// <summary>
/// The one alarm; its state lives in PlayerPrefs so it outlives scenes.
/// </summary>
public class Alarm {

	private const string TIME_KEY = "ALARM_TIME";
	private const string ALARM_KEY = "HAS_ALARM";
	private const string FADE_KEY = "HAS_FADE";
	private const string NOTIFICATION_KEY = "ALARM_NOTIFICATION";

	private static Alarm instance;

	public static Alarm GetInstance() {
		if (instance == null) {
			instance = new Alarm ();
		}
		return instance;
	}

	/// <summary>
	/// When the alarm rings next; the next 7:00 AM until it is changed.
	/// </summary>
	public DateTime AlarmTime {
		get {
			if (PlayerPrefs.HasKey (TIME_KEY)) {
				return new DateTime (long.Parse (PlayerPrefs.GetString (TIME_KEY)));
			}
			return Next (7, 0);
		}
	}

	public bool HasAlarm {
		get { return PlayerPrefs.GetInt (ALARM_KEY) == 1; }
	}

	public bool HasFade {
		get { return PlayerPrefs.GetInt (FADE_KEY) == 1; }
	}

	public void AddHour() {
		SetTime (AlarmTime.AddHours (1));
	}

	public void DecreaseHour() {
		SetTime (AlarmTime.AddHours (-1));
	}

	public void AddMinute() {
		AddMinutes (1);
	}

	public void DecreaseMinute() {
		AddMinutes (-1);
	}

	public void AddMinutes(int minutes) {
		SetTime (AlarmTime.AddMinutes (minutes));
	}

	/// <summary>
	/// Swaps AM and PM.
	/// </summary>
	public void ChangeSegment() {
		SetTime (AlarmTime.AddHours (12));
	}

	public bool ToggleAlarm() {
		ToggleAlarm (!HasAlarm);
		return HasAlarm;
	}

	/// <summary>
	/// Arming schedules the alarm's notification at AlarmTime, disarming cancels it.
	/// </summary>
	public void ToggleAlarm(bool on) {
		PlayerPrefs.SetInt (ALARM_KEY, on ? 1 : 0);
		SetTime (AlarmTime);
	}

	public void ToggleFade() {
		PlayerPrefs.SetInt (FADE_KEY, HasFade ? 0 : 1);
	}

	public void RegisterNotificationTypes(NotificationType notificationType) {
		NPBinding.NotificationService.RegisterNotificationTypes (notificationType);
	}

	/// <summary>
	/// Keeps the time's hour and minute at their next moment, and moves the notification with it.
	/// </summary>
	private void SetTime(DateTime time) {
		PlayerPrefs.SetString (TIME_KEY, Next (time.Hour, time.Minute).Ticks.ToString ());
		if (PlayerPrefs.HasKey (NOTIFICATION_KEY)) {
			NPBinding.NotificationService.CancelLocalNotification (PlayerPrefs.GetString (NOTIFICATION_KEY));
			PlayerPrefs.DeleteKey (NOTIFICATION_KEY);
		}
		if (HasAlarm) {
			CrossPlatformNotification notification = new CrossPlatformNotification ();
			notification.AlertBody = GoatFacts.get ();
			notification.FireDate = AlarmTime;
			PlayerPrefs.SetString (NOTIFICATION_KEY, NPBinding.NotificationService.ScheduleLocalNotification (notification));
		}
	}

	/// <summary>
	/// Today at hour:minute while that minute has not passed (the current minute counts), else
	/// tomorrow.
	/// </summary>
	private static DateTime Next(int hour, int minute) {
		DateTime now = DateTime.Now;
		DateTime time = now.Date.AddHours (hour).AddMinutes (minute);
		if (time < now.Date.AddHours (now.Hour).AddMinutes (now.Minute)) {
			time = time.AddDays (1);
		}
		return time;
	}
}
