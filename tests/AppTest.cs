using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using VoxelBusters.NativePlugins;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the app as the example does, on a fresh phone (empty PlayerPrefs, nothing
/// bought, no notifications), and drives it with the example's commands.
/// </summary>
public abstract class AppTest {

	protected AppTest () {
		Scenes.Start ();
	}

	protected static string Run (params string[] commands) {
		return string.Concat (commands.Select (Program.Run));
	}

	/// <summary>
	/// What the commands print, Debug.Log included.
	/// </summary>
	protected static string Printed (params string[] commands) {
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter ();
		Console.SetOut (printed);
		try {
			Run (commands);
		} finally {
			Console.SetOut (console);
		}
		return printed.ToString ();
	}

	protected static GameObject Find (string name) {
		return Player.Objects.First (go => go.name == name);
	}

	protected static bool Shown (string name) {
		return Player.Objects.Any (go => go.name == name && go.activeInHierarchy);
	}

	protected static string Art (string name) {
		return Find (name).GetComponent<UI2DSprite> ().sprite2D.name;
	}

	protected static Animator Animal (string name) {
		return Find (name + "(Clone)").GetComponent<Animator> ();
	}

	protected static string State (string name) {
		return Animal (name).GetCurrentAnimatorClipInfo (0)[0].clip.name;
	}

	protected static CrossPlatformNotification[] Scheduled {
		get { return NPBinding.NotificationService.Scheduled.Values.ToArray (); }
	}

	/// <summary>
	/// The store holds PRO as bought; the app learns it only through purchase or restore.
	/// </summary>
	protected static void PayInStore () {
		NPBinding.Billing.MarkBought (NPSettings.Billing.Products[0].ProductIdentifier);
	}

	protected static void Choose (string animal) {
		Run ("tap More", "tap " + animal, "tap Go");
	}

	/// <summary>
	/// Taps the alarm's time to now plus the given minutes, not in the last seconds of a minute.
	/// </summary>
	protected static DateTime SetAlarmToNow (int minutes) {
		if (DateTime.Now.Second >= 50) {
			Thread.Sleep (61000 - DateTime.Now.Second * 1000);
		}
		DateTime now = DateTime.Now;
		DateTime time = now.Date.AddHours (now.Hour).AddMinutes (now.Minute + minutes);
		for (int i = 0; i < (time.Hour + 17) % 24; i++) {
			Run ("tap HourUp");
		}
		for (int i = 0; i < time.Minute; i++) {
			Run ("tap MinuteUp");
		}
		return time;
	}
}
