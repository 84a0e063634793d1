/*
 * Drives the alarm screen with tap and wait commands and checks three things: the time label, the
 * Alarm instance's AlarmTime and HasAlarm, and the local notifications the stubbed
 * NotificationService holds. Each test starts on a fresh app with nothing scheduled. Ring is the
 * shared path to a ringing alarm: it sets the alarm to the current minute, arms it and waits. The
 * tests after it check what Snooze, TurnOff and a scene reload do from that state.
 */
using System;
using VoxelBusters.NativePlugins;
using Xunit;

public class AlarmTests : AppTest {

	/// <summary>
	/// Builds the expected label text by formatting a time on a fixed day with "h:mm tt", so
	/// Clock(19, 1) gives "7:01 PM" under an English culture.
	/// </summary>
	static string Clock (int hour, int minute) {
		return new DateTime (2000, 1, 1, hour, minute, 0).ToString ("h:mm tt");
	}

	static string Label {
		get { return Find ("AlarmTime").GetComponent<UILabel> ().text; }
	}

	[Fact]
	public void TimeButtonsChangeTheAlarmTimeAcrossTwelveAndFiftyNine () {
		// A fresh app shows 7:00 AM. MinuteDown wraps into the hour before (6:59), and two
		// MinuteUp taps then pass 7:00 to reach 7:01.
		Assert.Equal (Clock (7, 0), Label);
		Run ("tap MinuteDown");
		Assert.Equal (Clock (6, 59), Label);
		Run ("tap MinuteUp", "tap MinuteUp");
		Assert.Equal (Clock (7, 1), Label);
		// AmPm adds twelve hours, so 7:01 AM becomes 7:01 PM.
		Run ("tap AmPm");
		Assert.Equal (Clock (19, 1), Label);
		// Five HourUp taps from 19:01 pass through 20, 21, 22 and 23, then wrap to 0:01 (12:01
		// AM). HourDown wraps back to 23.
		Run ("tap HourUp", "tap HourUp", "tap HourUp", "tap HourUp", "tap HourUp");
		Assert.Equal (Clock (0, 1), Label);
		Run ("tap HourDown");
		Assert.Equal (Clock (23, 1), Label);
	}

	[Fact]
	public void TheAlarmIsForTodayWhileItsMinuteHasNotPassedElseTomorrow () {
		// An alarm whose minute is still current counts as today. After one MinuteDown that minute
		// has passed, so the same clock time is expected tomorrow.
		DateTime now = SetAlarmToNow (0);
		Assert.Equal (now, Alarm.GetInstance ().AlarmTime);
		Run ("tap MinuteDown");
		Assert.Equal (now.AddMinutes (-1).AddDays (1), Alarm.GetInstance ().AlarmTime);
	}

	[Fact]
	public void ArmingSchedulesTheAlarmAndATimeChangeMovesItAndDisarmingCancelsIt () {
		// Arming must schedule exactly one notification at AlarmTime. A later HourUp must move
		// that notification to hour 8, not add a second one.
		Run ("tap AlarmToggle");
		Assert.True (Shown ("AlarmSet"));
		Assert.Equal (1f, Find ("AlarmOn").GetComponent<UI2DSprite> ().alpha);
		Assert.Equal ("alarm_off", Art ("AlarmToggle"));
		Assert.Equal (Alarm.GetInstance ().AlarmTime, Assert.Single (Scheduled).FireDate);
		Run ("tap HourUp");
		Assert.Equal (8, Assert.Single (Scheduled).FireDate.Hour);
		// Tapping the AlarmSet panel and then the toggle disarms the alarm, which must leave
		// nothing scheduled.
		Run ("tap AlarmSet", "tap AlarmToggle");
		Assert.Empty (Scheduled);
		Assert.Equal (0f, Find ("AlarmOn").GetComponent<UI2DSprite> ().alpha);
		Assert.False (Shown ("AlarmSet"));
	}

	[Fact]
	public void AlarmFadeFlipsItsSwitch () {
		Run ("tap AlarmFade");
		Assert.Equal ("fade_on", Art ("AlarmFade"));
		Run ("tap AlarmFade");
		Assert.Equal ("fade_off", Art ("AlarmFade"));
	}

	/// <summary>
	/// Arms the alarm at the current minute and lets it ring.
	/// </summary>
	static DateTime Ring () {
		DateTime time = SetAlarmToNow (0);
		// The alarm's minute has already begun, so one second of waiting is expected to make it
		// ring.
		Run ("tap AlarmToggle", "wait 1");
		return time;
	}

	[Fact]
	public void TheAlarmRingsOnceAtItsTime () {
		Ring ();
		Assert.True (Shown ("RingPanel"));
		Assert.False (Shown ("Menu"));
		Assert.True (Animal ("Goat").GetBool ("IsLooping"));
		// A one-shot alarm is expected to be disarmed as soon as it rings.
		Assert.False (Alarm.GetInstance ().HasAlarm);
		Run ("tap TurnOff", "wait 1");
		Assert.False (Shown ("RingPanel"));
	}

	[Fact]
	public void SnoozeRearmsFiveMinutesLaterAndStopsTheAnimal () {
		DateTime time = Ring ();
		// After 1.1 seconds the goat should be back in Idle, and the only notification should fire
		// five minutes after the original alarm time.
		Run ("tap Snooze", "wait 1.1");
		Assert.False (Shown ("RingPanel"));
		Assert.False (Animal ("Goat").GetBool ("IsLooping"));
		Assert.Equal ("Idle", State ("Goat"));
		Assert.True (Alarm.GetInstance ().HasAlarm);
		Assert.Equal (time.AddMinutes (5), Assert.Single (Scheduled).FireDate);
	}

	[Fact]
	public void TurnOffDisarmsAndStopsTheAnimal () {
		Ring ();
		Run ("tap TurnOff", "wait 1.1");
		Assert.False (Shown ("RingPanel"));
		Assert.False (Alarm.GetInstance ().HasAlarm);
		Assert.Empty (Scheduled);
		Assert.Equal ("Idle", State ("Goat"));
	}

	[Fact]
	public void ReloadingAnimalSceneRingsNothing () {
		Ring ();
		// The alarm minute is still current after TurnOff, so reloading the goat checks that a
		// handled alarm does not ring again.
		Run ("tap TurnOff", "tap MenuButton");
		Choose ("Goat");
		Run ("wait 1");
		Assert.False (Shown ("RingPanel"));
		Assert.True (Shown ("Menu"));
		Assert.False (Animal ("Goat").GetBool ("IsLooping"));
	}

	[Fact]
	public void TheReminderIsSetForThreeTomorrowDailyWithAFactAndALoneCancel () {
		Run ("tap AlarmToggle");
		// The expected time is taken before and after the tap, so the test still passes if
		// midnight falls in between.
		DateTime before = DateTime.Today.AddDays (1).AddHours (15);
		Run ("tap Reminder");
		DateTime after = DateTime.Today.AddDays (1).AddHours (15);
		Assert.Equal ("reminder_on", Art ("Reminder"));
		// The armed alarm also has a notification, so the reminder is picked out as the one that
		// repeats daily. Tapping Reminder again must leave only the alarm's one-shot notification.
		CrossPlatformNotification reminder = Assert.Single (Scheduled, n => n.RepeatInterval == eNotificationRepeatInterval.DAY);
		Assert.Contains (reminder.FireDate, new[] { before, after });
		Assert.NotEmpty (reminder.AlertBody);
		Run ("tap Reminder");
		Assert.Equal ("reminder_off", Art ("Reminder"));
		Assert.Equal (eNotificationRepeatInterval.NONE, Assert.Single (Scheduled).RepeatInterval);
	}
}
