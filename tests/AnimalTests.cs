/*
 * Checks the animal scene: the launch state, choosing animals through the picker, PRO gating of
 * play, the goat's tap reactions, the faint and action moves with their camera easing, idle
 * triggers, sound, the panels and the wallpaper size. State reads the name of the clip playing on
 * animator layer 0, so every timing check waits long enough for a clip to end.
 */
using System;
using Facebook.Unity;
using UnityEngine;
using Xunit;

public class AnimalTests : AppTest {

	[Fact]
	public void LaunchInitsFacebookAndShowsTheGoatInAnimalScene () {
		Assert.True (FB.IsInitialized);
		Assert.Equal ("AnimalScene", Application.loadedLevelName);
		Assert.True (Shown ("Goat(Clone)"));
		Assert.Equal ("Goat", PlayerPrefs.GetString (AnimalManager.ANIMAL_KEY));
		Assert.Equal ("meadow", Find ("Backdrop").GetComponent<Renderer> ().material.name);
		// The goat is expected to need no PRO panel.
		Assert.False (Shown ("ProPanel"));
	}

	[Theory]
	[InlineData ("Horse", "farm")]
	[InlineData ("TrumpGoat", "oval_office")]
	public void ALockedAnimalShowsWithItsBackdropAndThePROPanel (string animal, string backdrop) {
		// Choose taps More, then the animal, then Go. A locked animal should replace the goat,
		// bring its own backdrop and show the PRO panel.
		Choose (animal);
		Assert.True (Shown (animal + "(Clone)"));
		Assert.False (Shown ("Goat(Clone)"));
		Assert.Equal (backdrop, Find ("Backdrop").GetComponent<Renderer> ().material.name);
		Assert.True (Shown ("ProPanel"));
	}

	[Fact]
	public void TheGoatFallsOnTapZeroAndEveryFiftiethAndIgnoresTapsWhileFalling () {
		// Tap zero makes the goat fall. The second tap lands while it is falling and is ignored,
		// so GOAT_TOUCHES stays at 1.
		Run ("tap Animal ClickListener", "tap Animal ClickListener");
		Assert.Equal ("Fall", State ("Goat"));
		Assert.Equal (1, PlayerPrefs.GetInt ("GOAT_TOUCHES"));
		// Taps 1 to 49, each 1.1 seconds apart, should each play one of the three sounds. Tap 50
		// falls again.
		for (int tap = 1; tap < 50; tap++) {
			Run ("wait 1.1", "tap Animal ClickListener");
			Assert.Contains (State ("Goat"), new[] { "Bah1", "Bah2", "Scream" });
		}
		Run ("wait 1.1", "tap Animal ClickListener");
		Assert.Equal ("Fall", State ("Goat"));
		Run ("wait 1.1");
		Assert.Equal ("Idle", State ("Goat"));
	}

	[Theory]
	[InlineData ("Horse")]
	[InlineData ("Llama")]
	[InlineData ("SSGoat")]
	[InlineData ("TrumpGoat")]
	public void OtherAnimalsPlayOnlyWithPRO (string animal) {
		Choose (animal);
		Run ("tap Animal ClickListener");
		Assert.Equal ("Idle", State (animal));
		// PayInStore only marks PRO as bought in the stub store. The app learns of it through the
		// BuyPro tap.
		PayInStore ();
		Run ("tap BuyPro", "tap Animal ClickListener");
		Assert.NotEqual ("Idle", State (animal));
	}

	[Theory]
	[InlineData ("Goat", "DoFaint", "UnFaint", 1.5f, -0.5f)]
	[InlineData ("TrumpGoat", "DoFaint", "UnFaint", -1.5f, -0.5f)]
	[InlineData ("SSGoat", "DoAction", "UndoAction", 0f, 0.5f)]
	public void FaintAndActionEaseGoatAndCameraThereAndBack (string animal, string action, string undo, float x, float y) {
		Choose (animal);
		Transform camera = Find ("Main Camera").transform;
		// After two seconds the animal should rest at (x, y), and the camera's z and field of view
		// should have left their resting values of -10 and 9.5. Undoing returns all of them,
		// checked to two decimal places.
		Run ("tap " + animal + "(Clone) " + action, "wait 2");
		Assert.Equal (x, Find (animal + "(Clone)").transform.position.x, 2);
		Assert.Equal (y, Find (animal + "(Clone)").transform.position.y, 2);
		Assert.NotEqual (-10f, camera.position.z, 2);
		Assert.NotEqual (9.5f, Camera.main.fieldOfView, 2);
		Run ("tap " + animal + "(Clone) " + undo, "wait 2");
		Assert.Equal (0f, Find (animal + "(Clone)").transform.position.x, 2);
		Assert.Equal (0f, Find (animal + "(Clone)").transform.position.y, 2);
		Assert.Equal (-10f, camera.position.z, 2);
		Assert.Equal (9.5f, Camera.main.fieldOfView, 2);
	}

	[Fact]
	public void TheAnimalWinksOrChewsWithinFourteenSeconds () {
		Run ("wait 14.5");
		// The Animator's text is expected to name the Wink or Chewing trigger fired during the
		// 14.5 seconds.
		Assert.Matches ("triggers (Wink|Chewing)", Animal ("Goat").ToString ());
	}

	[Fact]
	public void ScreamPlaysAClipAndClearsTheScreamBoolWhenItEnds () {
		// Printed captures Debug.Log, so the tap must log scream_1 or scream_2. The Scream bool
		// must clear once the three-second wait has passed.
		Assert.Matches ("Sound: scream_[12]", Printed ("tap Goat(Clone) ClickListener"));
		Assert.True (Animal ("Goat").GetBool ("Scream"));
		Run ("wait 3");
		Assert.False (Animal ("Goat").GetBool ("Scream"));
	}

	[Fact]
	public void ChoosingAnAnimalMarksItAndGoShowsIt () {
		Run ("tap More", "tap Llama");
		Assert.Equal ("llama_selected", Art ("Llama"));
		Assert.Equal ("goat", Art ("Goat"));
		Run ("tap Go");
		Assert.True (Shown ("Llama(Clone)"));
		// Without PRO, GoatSelector switches straight back to the goat. With PRO, it opens the
		// picker instead.
		Run ("tap GoatSelector");
		Assert.True (Shown ("Goat(Clone)"));
		Assert.False (Shown ("AnimalPicker"));
		PayInStore ();
		Run ("tap Pro", "tap GoatSelector");
		Assert.True (Shown ("AnimalPicker"));
	}

	[Fact]
	public void PanelsToggleAndTheStarShowsOnFirstLaunchOnly () {
		Assert.True (Shown ("Star"));
		Run ("tap MenuButton");
		Assert.False (Shown ("Menu"));
		Run ("tap MenuButton");
		Assert.True (Shown ("Menu"));
		// Choosing reloads the scene, and the star must then stay hidden, since this is no longer
		// the first launch.
		Choose ("Goat");
		Assert.False (Shown ("Star"));
	}

	[Fact]
	public void TheWallpaperCoversTheScreenHeight () {
		UI2DSprite wallpaper = Find ("Wallpaper").GetComponent<UI2DSprite> ();
		Assert.Equal (Screen.height, wallpaper.height);
		Assert.Equal (2048, wallpaper.width);
	}
}
