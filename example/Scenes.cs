// The host's part: builds the objects each scene's scripts reference, with the fields a scene would set
// (scene files are not written; art is a blank placeholder), registers them for Application.LoadLevel,
// and delivers button presses. The tests build their scenes through this same code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// One frame is 0.02 s, so 50 frames make a second: Start runs two frames, each input line runs
	/// at least one, and "wait 1" runs 50.
	/// </summary>
	public const float FrameLength = 0.02f;
	/// <summary>The buttons that the scripts hide or switch off, or that sit on a sliding panel, by the method each sends.</summary>
	static readonly Dictionary<string, GameObject> buttons = new Dictionary<string, GameObject>();

	/// <summary>Registers the scenes, loads scene n and runs its first frame.</summary>
	public static void Start(int level)
	{
		// Scene numbers are those Application.LoadLevel takes: 0 is the menu, 1 to 10 and 13 are
		// runs built by Gameplay, 11 is the credits and 12 is a loading screen holding only
		// LoadingScript.
		Engine.scenes[0] = Menu;
		for (int i = 1; i <= 10; i++)
			Engine.scenes[i] = Gameplay;
		Engine.scenes[11] = CreditsScene;
		Engine.scenes[12] = () => Add<LoadingScript>("Loading");
		Engine.scenes[13] = Gameplay;
		// LoadLevel only records the level. The first frame runs on the empty scene and builds
		// scene n at its end; the second frame wakes and starts its scripts and runs their first
		// updates.
		Application.LoadLevel(level);
		Engine.Frame(FrameLength);
		Engine.Frame(FrameLength);
	}

	/// <summary>Runs frames for the given seconds, one frame at least.</summary>
	public static void Wait(float seconds)
	{
		// Seconds are rounded to whole frames, with one at least: "wait 0.5" gives 25 frames, and
		// "wait 0" still gives one.
		for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / FrameLength)); i++)
			Engine.Frame(FrameLength);
	}

	/// <summary>True while the scene's button for the method is hidden, its collider is off, or the panel it sits on
	/// is away or sliding or fading away: a tap can't reach it.</summary>
	public static bool Off(string method)
	{
		GameObject button;
		// A method with no tied button, or whose button was destroyed, counts as reachable; the
		// engine's == treats a destroyed object as null. The ties are static and outlive scene
		// loads, so a menu button left in the map after a load is destroyed and no longer blocks a
		// press of the same name.
		if (!buttons.TryGetValue(method, out button) || button == null)
			return false;
		BoxCollider collider = button.GetComponent<BoxCollider>();
		// Only the button's direct parent is checked for a tween: the slides and fades that
		// buttons are parented under here.
		UITweener panel = button.transform.parent == null ? null : button.transform.parent.GetComponent<UITweener>();
		// A panel counts as away when it plays back (direction -1) or rests at its start
		// (direction 0, factor 0). A Slide built hidden has factor 0, so its buttons are off until
		// a script plays it forward; while it plays forward they are reachable even before it
		// arrives.
		return !button.activeInHierarchy || (collider != null && !collider.enabled)
			|| (panel != null && (panel.direction < 0 || (panel.direction == 0 && panel.factor == 0)));
	}

	/// <summary>Calls the public method on every script of the scene that has it, as a button would, unless its button is off.</summary>
	public static bool Press(string method)
	{
		bool found = false;
		// Off is checked before the search, so a press on an off button calls nothing and returns
		// false; Program then asks Off again to tell an off button from a missing method.
		if (Off(method))
			return false;
		// The object list is copied because a pressed method may create or destroy objects, which
		// would change Engine.objects mid-loop; objects the press creates are not visited.
		foreach (GameObject go in Engine.objects.ToArray())
			foreach (MonoBehaviour script in go.activeInHierarchy ? go.GetComponents<MonoBehaviour>() : new MonoBehaviour[0])
			{
				// Only public parameterless methods match, inherited ones included; a method that
				// takes arguments counts as absent.
				MethodInfo m = script.GetType().GetMethod(method, Type.EmptyTypes);
				if (m == null)
					continue;
				// A script counts as found even when its method throws; the exception is logged
				// and the remaining scripts still get the call.
				found = true;
				try
				{
					m.Invoke(script, null);
				}
				catch (TargetInvocationException e)
				{
					UnityEngine.Debug.LogError(e.InnerException);
				}
			}
		return found;
	}

	/// <summary>The scene number and the text of every enabled label.</summary>
	public static string Labels()
	{
		// Texts come in the order of Engine.objects, which is creation order, with each object's
		// UILabels before its Text components.
		var texts = Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o =>
			o.GetComponents<UILabel>().Where(l => l.enabled).Select(l => l.text)
			.Concat(o.GetComponents<Text>().Where(t => t.enabled).Select(t => t.text)));
		// Empty texts are dropped, so a blank label made by Label or Fill prints nothing until a
		// script writes to it.
		return "scene " + Application.loadedLevel + ": " + string.Join(" | ", texts.Where(t => t != ""));
	}

	/// <summary>
	/// The parent is set before SetActive so that an object made under an inactive parent is
	/// inactive in the hierarchy. SetActive(true) on a new object wakes nothing, as it was already
	/// active; its components wake at the next frame.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component, new()
	{
		return Obj(name, parent).AddComponent<T>();
	}

	/// <summary>
	/// A label made with enabled false stays out of Labels until a script enables it.
	/// </summary>
	static UILabel Label(string name, string text = "", bool enabled = true)
	{
		UILabel label = Add<UILabel>(name);
		label.text = text;
		label.enabled = enabled;
		return label;
	}

	/// <summary>A panel or widget that fades in and out, shown or hidden at first.</summary>
	static T Fade<T>(string name, bool shown = false) where T : Component, new()
	{
		T w = Add<T>(name);
		// T must be a UIPanel or a UIWidget. The tween's factor and the alpha start in step: 1
		// when shown, 0 when hidden.
		TweenAlpha fade = w.gameObject.AddComponent<TweenAlpha>();
		fade.factor = shown ? 1 : 0;
		if (w is UIPanel)
			(w as UIPanel).alpha = fade.factor;
		else
			(w as UIWidget).alpha = fade.factor;
		return w;
	}

	/// <summary>A sprite that slides in from the right to x = 0.</summary>
	static UISprite Slide(string name, bool shown = false)
	{
		UISprite sprite = Add<UISprite>(name);
		TweenPosition slide = sprite.gameObject.AddComponent<TweenPosition>();
		// A slide runs from x = 1000 to its default end at the origin. A shown one starts at its
		// end with factor 1, and a hidden one starts at x = 1000 with factor 0, which Off reads as
		// away.
		slide.from = new Vector3(1000, 0, 0);
		slide.factor = shown ? 1 : 0;
		sprite.transform.localPosition = shown ? slide.to : slide.from;
		return sprite;
	}

	static UISprite Turn(string name)
	{
		UISprite sprite = Add<UISprite>(name);
		// Played forward, a Turn sprite spins about z to 180 degrees; the collider lets Off check
		// it as a button.
		sprite.gameObject.AddComponent<TweenRotation>().to = new Vector3(0, 0, 180);
		sprite.gameObject.AddComponent<BoxCollider>();
		return sprite;
	}

	static GameObject Button(string name, GameObject parent = null, bool on = true)
	{
		GameObject button = Obj(name, parent);
		// Off reads this collider: a button built with on false is off until a script enables its
		// collider.
		button.AddComponent<BoxCollider>().enabled = on;
		return button;
	}

	/// <summary>Ties a button to the method it sends, for Off.</summary>
	static GameObject Tie(GameObject button, string method)
	{
		// One button per method: a later tie replaces an earlier one, so Gameplay's ViewVideoAd
		// and ButtonShare ties replace the menu's.
		buttons[method] = button;
		return button;
	}

	/// <summary>Gives a car script its body, 10 paints and its part holders, each with 10 variants.</summary>
	static void Dress(Component script)
	{
		GameObject car = script.gameObject;
		GameObject body = Obj("Body", car);
		body.AddComponent<MeshRenderer>().material = new Material { name = "Stock paint" };
		// The fields are found by name, so the script's type must have public fields body and
		// colors and all seven part fields; otherwise GetField gives null and the call throws.
		script.GetType().GetField("body").SetValue(script, body);
		script.GetType().GetField("colors").SetValue(script, Enumerable.Range(1, 10).Select(i => new Material { name = "Paint " + i }).ToArray());
		foreach (string name in new[] { "spoiler", "hood", "neon", "tyreFL", "tyreFR", "tyreRL", "tyreRR" })
		{
			// Each holder gets ten active children, "spoiler 1" to "spoiler 10" and so on, in that
			// order.
			GameObject part = Obj(name, car);
			for (int i = 1; i <= 10; i++)
				Obj(name + " " + i, part);
			script.GetType().GetField(name).SetValue(script, part);
		}
	}

	/// <summary>Fills each widget, label, panel and object field the scene left empty.</summary>
	static void Fill(object script)
	{
		// Only fields still null are filled, so Fill must come after the assignments it should
		// keep. Fields of other types, such as arrays, transforms and strings, stay null.
		foreach (FieldInfo f in script.GetType().GetFields().Where(f => f.GetValue(script) == null))
			if (f.FieldType == typeof(UILabel))
				f.SetValue(script, Label(f.Name));
			else if (f.FieldType == typeof(UISprite) || f.FieldType == typeof(Text) || f.FieldType == typeof(UIPanel))
				f.SetValue(script, Obj(f.Name).AddComponent(f.FieldType));
			else if (f.FieldType == typeof(GameObject))
				f.SetValue(script, Obj(f.Name));
	}

	static Component AddComponent(this GameObject go, Type type)
	{
		// GameObject has only the generic AddComponent<T>, so the Type is bound by reflection. A
		// type that is not a Component with a parameterless constructor makes MakeGenericMethod
		// throw.
		return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
	}

	static void Menu()
	{
		GameObject menuObject = Obj("Menu");
		MenuScript menu = menuObject.AddComponent<MenuScript>();
		SwipeDetector swipe = menuObject.AddComponent<SwipeDetector>();
		swipe.minSwipeDistX = swipe.minSwipeDistY = 50;
		menu.soundBar = Add<UISlider>("Sound");
		// The slider starts at the saved SOUND pref, or at 1 when none is saved.
		menu.soundBar.value = PlayerPrefs.GetFloat("SOUND", 1);
		// Only the main panel starts shown; each other panel starts faded out at factor 0.
		menu.mainPanel = Fade<UIPanel>("Main", true);
		menu.carsSelectionPanel = Fade<UIPanel>("Cars");
		menu.envSelectionPanel = Fade<UIPanel>("Environments");
		menu.modeSelection = Fade<UIPanel>("Mode");
		menu.trafficModeSelection = Fade<UIPanel>("Traffic mode");
		menu.gameModeSelection = Fade<UIPanel>("Game mode");
		menu.challangesSelection = Fade<UIPanel>("Challenges");
		menu.speedChallanges = Fade<UIPanel>("Speed challenges");
		menu.distanceChallanges = Fade<UIPanel>("Distance challenges");
		menu.overtakeChallanges = Fade<UIPanel>("Overtake challenges");
		menu.scoreChallanges = Fade<UIPanel>("Score challenges");
		// Range(2, 9) yields 2 to 10, so each list holds nine locks, named "... lock 2" to "...
		// lock 10"; index 0 holds lock 2.
		Func<string, UISprite[]> locks = name => Enumerable.Range(2, 9).Select(i => Add<UISprite>(name + " lock " + i)).ToArray();
		menu.speedLocks = locks("Speed");
		menu.distanceLocks = locks("Distance");
		menu.overtakedLocks = locks("Overtake");
		menu.scoreLocks = locks("Score");
		menu.envLocks = Enumerable.Range(2, 9).Select(i => Obj("Environment lock " + i)).ToArray();
		menu.day1 = Turn("Day 1");
		menu.day2 = Turn("Day 2");
		menu.day3 = Turn("Day 3");
		menu.day4 = Turn("Day 4");
		menu.day5 = Turn("Day 5");
		menu.day6 = Turn("Day 6");
		menu.getFreeCashPanel = Slide("Get free cash");
		menu.firstTimeCashSprite = Slide("First-time cash");
		menu.dailyBonusPanel = Slide("Daily bonus");
		menu.quitgamePanel = Slide("Quit game");
		menu.customizeSprite = Slide("Customize");
		menu.upgradesSprite = Slide("Upgrades");
		menu.purchaseCashSprite = Slide("Purchase cash");
		menu.settingsSprite = Slide("Settings");
		menu.spoilersSprite = Fade<UISprite>("Spoilers");
		menu.hoodsSprite = Fade<UISprite>("Hoods");
		menu.neonsSprite = Fade<UISprite>("Neons");
		menu.rimsSprite = Fade<UISprite>("Rims");
		menu.colorsSprite = Fade<UISprite>("Colors");
		menu.engineUpgradeSprite = Fade<UISprite>("Engine upgrade");
		menu.suspensionUpgradeSprite = Fade<UISprite>("Suspension upgrade");
		menu.brakesUpgradeSprite = Fade<UISprite>("Brakes upgrade");
		menu.car5label = Label("Car 5", "SHARE THE GAME TO UNLOCK");
		menu.cannotApplyColor = Label("Cannot paint", "PAINT CAN'T BE APPLIED TO THIS CAR", false);
		menu.errorMessage = Label("Error", "BUY THIS CAR FIRST", false);
		menu.sceneManager = Obj("Scene manager");
		menu.sceneManager.AddComponent<HR_GamePlayHandler>();
		// Buy part starts inactive, so Off treats CustomizeBuyButton as off until a script shows
		// it.
		menu.buyCustomizeButton = Tie(Obj("Buy part", null, false), "CustomizeBuyButton");
		// Index 0 is an empty hidden object; garage cars 1 to 20 sit at their own index, all
		// inactive.
		menu.cars = new GameObject[21];
		menu.cars[0] = Obj("Car 0", null, false);
		for (int i = 1; i <= 20; i++)
			menu.cars[i] = GarageCar(i);
		menu.maincamera = Obj("Main camera");
		menu.maincamera.AddComponent<Camera>();
		menu.carSelectionCamera = Obj("Garage camera", null, false);
		menu.carSelectionCamera.AddComponent<Camera>();
		menu.carSelectionCamera.AddComponent<MainMenuCameraControl>();
		SelectionCameraScript eases = menu.carSelectionCamera.AddComponent<SelectionCameraScript>();
		Func<string, float, Transform> spot = (name, x) => { Transform t = Obj(name).transform; t.position = new Vector3(x, 2, -5); return t; };
		eases.spoilerPosition = spot("Spoiler view", -4);
		eases.hoodPosition = spot("Hood view", -2);
		eases.neonPosition = spot("Neon view", 2);
		eases.rimPosition = spot("Rim view", 4);
		eases.colorPosition = spot("Paint view", 0);
		// Fill runs after the explicit fields and before the Tie below, because unlockButton
		// exists only once Fill creates it.
		Fill(menu);
		Tie(menu.unlockButton, "UnlockCarButton");
		// The day sprites are tied as DailyBonus1 to DailyBonus6 and moved under the daily bonus
		// slide, so Off blocks them while that slide is away.
		UISprite[] days = { menu.day1, menu.day2, menu.day3, menu.day4, menu.day5, menu.day6 };
		for (int i = 0; i < 6; i++)
			Tie(days[i].gameObject, "DailyBonus" + (i + 1)).transform.parent = menu.dailyBonusPanel.transform;
		Tie(Button("Claim cash", menu.firstTimeCashSprite.gameObject), "ClaimCashButton");
		Tie(Button("Quit yes", menu.quitgamePanel.gameObject), "QuitGameYesButton");
		Tie(Button("Quit no", menu.quitgamePanel.gameObject), "QuitGameNoButton");

		// LASTSELECTEDCAR is zero-based: a saved 0, or no saved value, names the car "Car1". The
		// Player tag lets scripts find it by tag.
		GameObject player = Obj("Car" + (PlayerPrefs.GetInt("LASTSELECTEDCAR") + 1));
		player.tag = "Player";
		player.AddComponent<HR_PlayerHandler>();
		MainScreenCar drive = player.AddComponent<MainScreenCar>();
		drive.FL = Obj("FL", player).transform;
		drive.FR = Obj("FR", player).transform;
		drive.RL = Obj("RL", player).transform;
		drive.RR = Obj("RR", player).transform;

		FreeCash freeCash = Add<FreeCash>("Free cash");
		freeCash.arrow = Turn("Arrow");
		foreach (string name in new[] { "freeGift", "staticAD", "videoAD" })
		{
			UISprite popout = Fade<UISprite>(name);
			popout.gameObject.AddComponent<TweenPosition>().from = new Vector3(0, -200, 0);
			// The popouts are set by field name, so FreeCash must have public UISprite fields
			// freeGift, staticAD and videoAD.
			typeof(FreeCash).GetField(name).SetValue(freeCash, popout);
		}

		SpinningWheel wheel = Add<SpinningWheel>("Spinning wheel");
		wheel.spinWheelPanel = Fade<UIPanel>("Spin wheel panel");
		wheel.freeGiftPanel = Slide("Free gift panel", true);
		// Off until TimeCheck finds each one due, as in the phone's scene.
		wheel.videoButton = Tie(Button("Video ad", null, false), "ViewVideoAd");
		wheel.staticButton = Tie(Button("Static ad", null, false), "ViewStaticAD");
		wheel.freeGiftButton = Tie(Button("Free gift", null, false), "FreeGiftButton");
		wheel.claimRewardButton = Tie(Obj("Claim reward", null, false), "ClaimReward");
		wheel.wheel = Obj("Wheel");
		wheel.pivotPoint = Obj("Pivot");
		// The joint on the pivot drives the wheel's body: each frame its motor turns the wheel's z
		// angle by motorSpeed times the frame length.
		wheel.pivotPoint.AddComponent<WheelJoint2D>().connectedBody = wheel.wheel.AddComponent<Rigidbody2D>();
		// Spin sits under the spin-wheel fade, which starts hidden at factor 0, so SpinButton is
		// off until that panel fades in.
		wheel.spinButton = Tie(Obj("Spin", wheel.spinWheelPanel.gameObject), "SpinButton");
		Fill(wheel);

		ShareButtonScript share = Add<ShareButtonScript>("Share");
		share.sharebutton = Tie(Obj("Share button", share.gameObject), "ButtonShare");
		share.message = "Play this racing game with me!";
		Fill(Add<UpgradesDisplay>("Upgrades display"));
	}

	static GameObject GarageCar(int index)
	{
		GameObject car = Obj("Car " + index, null, false);
		MainMenuCarScript script = car.AddComponent<MainMenuCarScript>();
		script.carIndex = index;
		// The garage range is speed 200 to 300, handling 10 to 18 and brake 2000 to 6000. A run's
		// controller starts at the low ends, and CarScript holds the same highs.
		script.mintUpgradeSpeed = 200;
		script.maxUpgradeSpeed = 300;
		script.minUpgradeHandling = 10;
		script.maxUpgradeHandling = 18;
		script.minUpgradeBrake = 2000;
		script.maxUpgradeBrake = 6000;
		Dress(script);
		return car;
	}

	static void CreditsScene()
	{
		GameObject credits = Obj("Credits");
		credits.AddComponent<AudioSource>();
		credits.AddComponent<Credits>();
		// The roll reaches y 2000 after 20 s, which is 1000 frames. It then sends OnTweenFinished
		// to the credits object's scripts.
		TweenPosition roll = credits.AddComponent<TweenPosition>();
		roll.to = new Vector3(0, 2000, 0);
		roll.duration = 20;
		roll.eventReceiver = credits;
		roll.callWhenFinished = "OnTweenFinished";
		roll.PlayForward();
	}

	/// <summary>Free ride (1–10) and the challenge levels (13).</summary>
	static void Gameplay()
	{
		General general = Add<General>("General");
		// The quit panel starts inactive, so QuitGameYes and QuitGameNo are off until a script
		// shows it.
		general.quitPanel = Obj("Quit panel", null, false);
		Tie(Obj("Yes", general.quitPanel), "QuitGameYes");
		Tie(Obj("No", general.quitPanel), "QuitGameNo");
		Fill(general);
		// This is set after Fill, which is what creates mainMenuLabel.
		general.mainMenuLabel.text = "MAIN MENU";

		HR_Scoreboard scoreboard = Add<HR_Scoreboard>("Scoreboard");
		// Set before Fill, so it stays a hidden child of the scoreboard and Fill makes no new
		// active object for it.
		scoreboard.doubleScoreLabel = Obj("Double score", scoreboard.gameObject, false);
		Fill(scoreboard);
		// Tied after Fill, which creates doubleMoneyButton.
		Tie(scoreboard.doubleMoneyButton, "ViewVideoAd");
		ShareButtonScript share = scoreboard.gameObject.AddComponent<ShareButtonScript>();
		share.sharebutton = Tie(Obj("Share button", scoreboard.gameObject), "ButtonShare");
		share.message = "My score in this racing game!";
		Add<HR_GamePlayHandler>("Scene manager");

		GameObject player = Obj("Car" + (PlayerPrefs.GetInt("LASTSELECTEDCAR") + 1));
		player.tag = "Player";
		RCC_CarControllerV3 controller = player.AddComponent<RCC_CarControllerV3>();
		controller.maxspeed = 200;
		controller.highspeedsteerAngle = 10;
		controller.brake = 2000;
		CarScript car = player.AddComponent<CarScript>();
		// CarScript's index is one-based, one more than the saved zero-based LASTSELECTEDCAR, as
		// in the player's name.
		car.carIndex = PlayerPrefs.GetInt("LASTSELECTEDCAR") + 1;
		car.maxUpgradeSpeed = 300;
		car.maxUpgradeHandling = 18;
		car.maxUpgradeBrake = 6000;
		Dress(car);
		player.AddComponent<HR_PlayerHandler>();
		Add<HR_ShadowRotConst>("Shadow", player);

		RenderSettings.customReflection = new Cubemap();
		// The switcher gets the same array of paints that the car holds, not a copy.
		Add<HR_ReflectiveShaderSwitcher>("Reflections").reflectiveMaterials = car.colors;
		Camera camera = Add<Camera>("Camera");
		camera.gameObject.AddComponent<SmoothFollowCSharp>();
		Add<FarMountains>("Far mountains").cameraMain = camera.gameObject;

		// Engine.Frame sets loadedLevel before calling the builder, so this reads the level being
		// built; level 13 adds the challenge manager and five hidden environments.
		if (Application.loadedLevel == 13)
		{
			Fill(Add<LevelManager>("Level manager"));
			Add<EnvoirnmentSpawningLevels>("Environments").envoirnment = Enumerable.Range(1, 5).Select(i => Obj("Environment " + i, null, false)).ToArray();
		}
	}
}
