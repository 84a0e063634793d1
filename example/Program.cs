/*
 * Drives the app from standard input: Main starts the scenes with Scenes.Start, then hands each
 * non-blank line to Run. Run carries out one command and always advances one Player frame before
 * it returns its text. Tap sends a message to a shown object found by name. Look prints the shown
 * objects with their component details, then the plug-in's scheduled notifications.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using VoxelBusters.NativePlugins;

/// <summary>
/// Plays the Unity player's part: starts the app and reads look, tap NAME [MESSAGE],
/// wait SECONDS and quit from standard input.
/// </summary>
public static class Program {

	static void Main () {
		Scenes.Start ();
		Console.WriteLine ("Commands: look, tap NAME [MESSAGE], wait SECONDS, quit");
		string line;
		// Input ends at the end of the stream or at a trimmed "quit"; blank lines run neither a
		// command nor a frame.
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			if (line.Trim ().Length > 0) {
				Console.Write (Run (line));
			}
		}
	}

	/// <summary>
	/// Carries out one command, then runs one frame; returns what the command prints.
	/// </summary>
	public static string Run (string line) {
		string[] words = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string reply = "";
		if (words[0] == "look") {
			reply = Look ();
		} else if (words[0] == "tap" && words.Length > 1) {
			string name = string.Join (" ", words.Skip (1));
			// The rest of the line is first tried whole as a name. Only when no object, shown or
			// hidden, has that name and two or more words follow does the last word become the
			// message, so "tap Snooze OnPress" sends OnPress to Snooze.
			if (!Player.Objects.Any (go => go.name == name) && words.Length > 2) {
				reply = Tap (string.Join (" ", words.Skip (1).SkipLast (1)), words.Last ());
			} else {
				reply = Tap (name, "OnClick");
			}
		} else if (words[0] == "wait" && words.Length > 1) {
			// Invariant culture reads "0.5" the same way on every locale.
			Player.Wait (float.Parse (words[1], CultureInfo.InvariantCulture));
		} else {
			reply = "Commands: look, tap NAME [MESSAGE], wait SECONDS, quit\n";
		}
		// This runs after the reply is built, so look shows the state from before this frame.
		Player.Frame ();
		return reply;
	}

	static string Tap (string name, string message) {
		GameObject target = Player.Objects.FirstOrDefault (go => go.name == name && go.activeInHierarchy);
		if (target == null) {
			return Player.Objects.Any (go => go.name == name) ? name + " is hidden\n" : "There is no " + name + "\n";
		}
		target.SendMessage (message);
		return "";
	}

	/// <summary>
	/// Every visible object, children indented under their parents, then the phone's notifications.
	/// </summary>
	public static string Look () {
		StringBuilder text = new StringBuilder ("Scene " + Application.loadedLevelName + "\n");
		// Objects come in creation order, not tree order; each ancestor adds two spaces, so Snooze
		// under RingPanel prints as "  Snooze" whenever it is shown.
		foreach (GameObject go in Player.Objects.Where (go => go.activeInHierarchy)) {
			int depth = 0;
			for (Transform parent = go.transform.parent; parent != null; parent = parent.parent) {
				depth++;
			}
			text.Append (' ', 2 * depth).Append (go.name);
			Camera camera = go.GetComponent<Camera> ();
			if (camera != null) {
				text.AppendFormat (CultureInfo.InvariantCulture, "  camera at {0} rotation {1} field of view {2:F2}", go.transform.position, go.transform.rotation, camera.fieldOfView);
			}
			Renderer renderer = go.GetComponent<Renderer> ();
			if (renderer != null) {
				text.Append ("  material ").Append (renderer.material.name);
			}
			UI2DSprite sprite = go.GetComponent<UI2DSprite> ();
			if (sprite != null) {
				text.Append ("  sprite ").Append (sprite.sprite2D == null ? "none" : sprite.sprite2D.name);
				// A size is printed only once a width is set, e.g. " 2048x1536" for Wallpaper.
				text.Append (sprite.alpha == 0 ? " (transparent)" : "").Append (sprite.width > 0 ? " " + sprite.width + "x" + sprite.height : "");
			}
			UILabel label = go.GetComponent<UILabel> ();
			if (label != null) {
				text.Append ("  \"").Append (label.text).Append ('"');
			}
			UIButton button = go.GetComponent<UIButton> ();
			if (button != null && !button.enabled) {
				text.Append ("  button disabled");
			}
			Animator animator = go.GetComponent<Animator> ();
			if (animator != null) {
				text.Append ("  animator ").Append (animator).Append (" at ").Append (go.transform.position);
			}
			text.Append ('\n');
		}
		text.Append ("Notifications:").Append (NPBinding.NotificationService.Scheduled.Count == 0 ? " none\n" : "\n");
		foreach (var scheduled in NPBinding.NotificationService.Scheduled) {
			text.AppendFormat (CultureInfo.InvariantCulture, "  {0}  {1:yyyy-MM-dd HH:mm}  repeat {2}  \"{3}\"\n", scheduled.Key, scheduled.Value.FireDate, scheduled.Value.RepeatInterval, scheduled.Value.AlertBody);
		}
		return text.ToString ();
	}
}
