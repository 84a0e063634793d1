using UnityEngine;

/// <summary>
/// The scenes and prefabs of the Unity project, built in code from the project's own components
/// with placeholder art (a name each).
/// </summary>
public static class Scenes {

	/// <summary>
	/// Starts the app on a fresh phone: registers the scenes and prefabs, loads Splash and runs
	/// the frames that bring up AnimalScene.
	/// </summary>
	public static void Start () {
		Player.Reset ();
		Player.AddScene ("Splash", Splash);
		Player.AddScene ("AnimalScene", AnimalScene);
		Player.AddPrefab ("ProPurchase", go => go.AddComponent<PurchasePRO> ());
		Player.AddPrefab ("Goat", Goat);
		Player.AddPrefab ("TrumpGoat", TrumpGoat);
		Player.AddPrefab ("SSGoat", SSGoat);
		// Horse and Llama get no GoatLerp, and no end positions are set for them.
		Player.AddPrefab ("Horse", go => Animal<HorseController> (go, false));
		Player.AddPrefab ("Llama", go => Animal<LlamaController> (go, false));
		// LoadLevel only records the request, so the first frame loads Splash; a level asked for
		// during one frame is loaded at the start of the next.
		Application.LoadLevel ("Splash");
		for (int i = 0; i < 3; i++) {
			Player.Frame ();
		}
	}

	static void Splash () {
		Make ("FacebookInit").AddComponent<FacebookInit> ().sceneName = "AnimalScene";
	}

	static void AnimalScene () {
		GameObject camera = Make ("Main Camera");
		camera.transform.position = new Vector3 (0, 1, -10);
		// Look prints this as "camera at (0.00, 1.00, -10.00) rotation (0.00, 0.00, 0.00, 1.00)
		// field of view 9.50".
		camera.AddComponent<Camera> ().fieldOfView = 9.5f;
		camera.AddComponent<CameraLerp> ();

		GameObject backdrop = Make ("Backdrop");
		backdrop.AddComponent<Renderer> ().material = new Material { name = "meadow" };
		BackgroundManager backgrounds = backdrop.AddComponent<BackgroundManager> ();
		backgrounds.material = new Material { name = "farm" };
		backgrounds.oval_office = new Material { name = "oval_office" };

		GameObject wallpaper = Make ("Wallpaper");
		UI2DSprite wall = Widget (wallpaper, "wallpaper");
		// Widget leaves the size at 0, and Look prints a size only for a width above 0, so only
		// the wallpaper shows one.
		wall.width = 2048;
		wall.height = 1536;
		wallpaper.AddComponent<Background> ();

		AnimalManager animals = Make ("AnimalManager").AddComponent<AnimalManager> ();
		Make ("Animal").AddComponent<AnimateAnimal> ();
		Make ("AlarmObject").AddComponent<AlarmObject> ();
		Make ("InitNotification").AddComponent<InitNotification> ();
		Make ("Star").AddComponent<FirstOnly> ();
		AlarmListener showRing = Make ("ShowRing").AddComponent<AlarmListener> ();
		showRing.action = AlarmListener.ACTION.SHOW;
		AlarmListener hideMenu = Make ("HideMenu").AddComponent<AlarmListener> ();
		hideMenu.action = AlarmListener.ACTION.HIDE;

		// Hidden from the start: RingPanel and its children wake only when something shows the
		// panel, and until then tap answers "RingPanel is hidden".
		GameObject ring = Make ("RingPanel", null, false);
		showRing.panel = ring;
		GameObject snooze = Make ("Snooze", ring);
		snooze.AddComponent<SnoozeAlarm> ();
		// Snooze and TurnOff each carry two scripts, and a tap sends its message to each of them
		// that has the method.
		snooze.AddComponent<TogglePanel> ().panel = ring;
		GameObject turnOff = Make ("TurnOff", ring);
		turnOff.AddComponent<TurnOffAlarm> ();
		turnOff.AddComponent<TogglePanel> ().panel = ring;

		GameObject pro = Make ("ProPanel", null, false);
		pro.AddComponent<IsNotPurchased> ();
		animals.puchaseProPanel = pro;
		Make ("BuyPro", pro).AddComponent<Purchase> ();

		TogglePanel menuButton = Make ("MenuButton").AddComponent<TogglePanel> ();
		GameObject menu = Make ("Menu");
		menuButton.panel = menu;
		hideMenu.panel = menu;
		TimeButton (menu, "HourUp", AlarmAddHour.AlarmSegment.HOUR, AlarmAddHour.Direction.INCREASE);
		TimeButton (menu, "HourDown", AlarmAddHour.AlarmSegment.HOUR, AlarmAddHour.Direction.DECREASE);
		TimeButton (menu, "MinuteUp", AlarmAddHour.AlarmSegment.MINUTE, AlarmAddHour.Direction.INCREASE);
		TimeButton (menu, "MinuteDown", AlarmAddHour.AlarmSegment.MINUTE, AlarmAddHour.Direction.DECREASE);
		TimeButton (menu, "AmPm", AlarmAddHour.AlarmSegment.TIME, AlarmAddHour.Direction.INCREASE);
		GameObject time = Make ("AlarmTime", menu);
		time.AddComponent<UILabel> ();
		time.AddComponent<AlarmTime> ();

		GameObject toggle = Make ("AlarmToggle", menu);
		Widget (toggle, "alarm_off");
		ToggleAlarm toggleAlarm = toggle.AddComponent<ToggleAlarm> ();
		toggleAlarm.alarmOn = Art ("alarm_on");
		toggleAlarm.alarmOff = Art ("alarm_off");
		GameObject alarmSet = Make ("AlarmSet", menu, false);
		// AlarmSet's TogglePanel points at AlarmSet itself, and ToggleAlarm keeps the same object
		// as its notification.
		alarmSet.AddComponent<TogglePanel> ().panel = alarmSet;
		toggleAlarm.alarmNotification = alarmSet;
		GameObject alarmOn = Make ("AlarmOn", menu);
		Widget (alarmOn, "alarm_icon");
		alarmOn.AddComponent<AlarmOn> ();
		GameObject fade = Make ("AlarmFade", menu);
		AlarmFade alarmFade = fade.AddComponent<AlarmFade> ();
		alarmFade.sprite = Widget (fade, "fade_off");
		alarmFade.alarmFadeOn = Art ("fade_on");
		alarmFade.alarmFadeOff = Art ("fade_off");
		GameObject reminder = Make ("Reminder", menu);
		Widget (reminder, "reminder_off");
		ToggleNotifications notifications = reminder.AddComponent<ToggleNotifications> ();
		notifications.alarmOn = Art ("reminder_on");
		notifications.alarmOff = Art ("reminder_off");

		GameObject picker = Make ("AnimalPicker", menu, false);
		ToggleGoatSelector selector = Make ("GoatSelector", menu).AddComponent<ToggleGoatSelector> ();
		selector.panel = picker;
		selector.animal_name = "Goat";
		selector.sceneName = "AnimalScene";
		// Each choice is named like its prefab and drawn from the lower-cased name, e.g. SSGoat
		// uses ssgoat and ssgoat_selected. Clones are named "SSGoat(Clone)", so tap SSGoat always
		// means the picker choice.
		foreach (string name in new[] { "Goat", "Horse", "Llama", "SSGoat", "TrumpGoat" }) {
			GameObject choice = Make (name, picker);
			Widget (choice, name.ToLower ());
			choice.AddComponent<SelectAnimal> ().animal_name = name;
			IsAnimalSelected selected = choice.AddComponent<IsAnimalSelected> ();
			selected.animal = name;
			selected.selected = Art (name.ToLower () + "_selected");
			selected.notSelected = Art (name.ToLower ());
		}
		Make ("Go", picker).AddComponent<LoadScene> ().sceneName = "AnimalScene";

		GameObject buy = Make ("Pro", menu);
		Widget (buy, "pro_locked");
		buy.AddComponent<UIButton> ();
		// Pro also gets a UIButton, so Look reports "button disabled" on it whenever that button's
		// enabled is false.
		Gated (buy, "pro").makePurchase = true;
		GameObject more = Make ("More", menu);
		Widget (more, "more_locked");
		Gated (more, "more").otherPanel = picker;
		Make ("Restore", menu).AddComponent<IsRestored> ();
		Make ("UpgradeBanner", menu).AddComponent<IsPurchasedDisable> ();
		Make ("GoatBadge", menu).AddComponent<IsPurchasedDisableGoat> ();
		Make ("GoatOrPro", menu).AddComponent<IsPurchasedEnableGoat> ();

		GameObject loading = Make ("Loading", null, false);
		Make ("Share", menu).AddComponent<FacebookShare> ().loading = loading;
		Make ("Invite", menu).AddComponent<FacebookInvite> ().loading = loading;
		Make ("Text", menu).AddComponent<TextFriends> ();
	}

	static void Goat (GameObject go) {
		GoatController goat = Animal<GoatController> (go, true);
		goat.goatEnd = new Vector3 (1.5f, -0.5f, 0);
		goat.cameraEnd = new Vector3 (0.5f, 0, -8);
		goat.cameraEndRotation = new Vector3 (0, 0, 30);
		// The AudioSource and Animal's Animator are added first so the GetComponent calls below
		// find them; lookups work during a build even though nothing is awake yet.
		go.AddComponent<AudioSource> ();
		Scream scream = go.AddComponent<Scream> ();
		scream.animalController = go.GetComponent<Animator> ();
		scream.audio = go.GetComponent<AudioSource> ();
		// The clips last 2 and 3 seconds of game time, which is 40 and 60 frames at time scale 1.
		scream.screams = new[] { new AudioClip { name = "scream_1", length = 2f }, new AudioClip { name = "scream_2", length = 3f } };
	}

	static void TrumpGoat (GameObject go) {
		TrumpGoatController goat = Animal<TrumpGoatController> (go, true);
		goat.goatEnd = new Vector3 (-1.5f, -0.5f, 0);
		goat.cameraEnd = new Vector3 (-0.5f, 0, -8);
		goat.cameraEndRotation = new Vector3 (0, 0, -30);
	}

	static void SSGoat (GameObject go) {
		SSGoatController goat = Animal<SSGoatController> (go, true);
		goat.goatEnd = new Vector3 (0, 0.5f, 0);
		goat.cameraEnd = new Vector3 (0, 1.5f, -12);
		goat.cameraEndRotation = new Vector3 (-10, 0, 0);
	}

	/// <summary>
	/// An animal prefab: Animator, GoatLerp for the goats, the controller and Alive.
	/// </summary>
	static T Animal<T> (GameObject go, bool lerped) where T : AnimalController, new () {
		// Alive gets this same Animator; lerped adds GoatLerp for the three goat prefabs only.
		Animator animator = go.AddComponent<Animator> ();
		if (lerped) {
			go.AddComponent<GoatLerp> ();
		}
		T controller = go.AddComponent<T> ();
		go.AddComponent<Alive> ().animalController = animator;
		return controller;
	}

	static void TimeButton (GameObject menu, string name, AlarmAddHour.AlarmSegment segment, AlarmAddHour.Direction direction) {
		AlarmAddHour button = Make (name, menu).AddComponent<AlarmAddHour> ();
		button.segment = segment;
		button.direction = direction;
	}

	static IsPurchased Gated (GameObject go, string art) {
		IsPurchased gate = go.AddComponent<IsPurchased> ();
		// IsPurchased's own member named enabled takes this Sprite, so it cannot be Behaviour's
		// bool; as far as Player's checks go, the component stays enabled.
		gate.enabled = Art (art);
		gate.disabled = Art (art + "_locked");
		return gate;
	}

	static GameObject Make (string name, GameObject parent = null, bool shown = true) {
		GameObject go = new GameObject (name);
		// The parent is set before SetActive, so a child of a hidden object is inactive in the
		// hierarchy whatever its own flag says.
		if (parent != null) {
			go.transform.parent = parent.transform;
		}
		go.SetActive (shown);
		return go;
	}

	static UI2DSprite Widget (GameObject go, string art) {
		UI2DSprite sprite = go.AddComponent<UI2DSprite> ();
		sprite.sprite2D = Art (art);
		return sprite;
	}

	static Sprite Art (string name) {
		// Each call makes a new Sprite, and Object's == compares references. Two sprites with the
		// same name, such as a choice's widget art and its notSelected, are therefore not equal;
		// only their names match.
		return new Sprite { name = name };
	}
}
