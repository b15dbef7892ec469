// The scenes, built as Unity loads them: the objects that the scripts look up by tag or have wired,
// under names that the host's commands use, with blank placeholder art and clips named for what
// they are.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Any scene name not listed here builds a driving level, so "load" with any level name gets
	/// the same level.
	/// </summary>
	public static void Build (string scene)
	{
		switch (scene) {
		case "Splash":
			Splash ();
			break;
		case "Home":
			Home ();
			break;
		case "Garage":
			Garage ();
			break;
		case "LevelSelect":
			Make ("BackButton").AddComponent<BackButton> ().levelName = "Garage";
			break;
		case "Inventory":
			Inventory ();
			break;
		case "Facebook":
			Make ("AppEventsMenu").AddComponent<Facebook.Unity.Example.AppEvents> ();
			Make ("AppLinksMenu").AddComponent<Facebook.Unity.Example.AppLinks> ();
			break;
		case "Clear":
			Make ("ClearAll").AddComponent<ClearAll> ();
			break;
		default:
			Level ();
			break;
		}
	}

	/// <summary>
	/// New objects get their tag and active state before parenting. A child made under an inactive
	/// parent is inactive in the hierarchy even though its own flag is true.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		GameObject go = new GameObject (name);
		go.tag = tag;
		// The field is set directly, not through SetActive, so building prints no "shown" or
		// "hidden" lines.
		go.active = active;
		if (parent != null) {
			go.transform.SetParent (parent.transform);
		}
		return go;
	}

	static void PanelButton (string name, GameObject parent, GameObject onPanel, GameObject offPanel)
	{
		ShowPanel button = Make (name, parent).AddComponent<ShowPanel> ();
		button.OnPanel = onPanel;
		button.OffPanel = offPanel;
	}

	static void Splash ()
	{
		// BGMManager and VFXManager are found by these tags. FindGameObjectWithTag skips inactive
		// objects, so both objects must stay active.
		GameObject bgm = Make ("BGM", tag: "bgm");
		// The AudioSource is added before the manager, so it is already on the object when
		// AddComponent wakes the manager.
		bgm.AddComponent<AudioSource> ();
		BGMManager music = bgm.AddComponent<BGMManager> ();
		music.Gameintro = new AudioClip ("intro music");
		music.LadyScreamClip = new AudioClip ("lady scream");
		music.ResultClip = new AudioClip ("result music");
		music.TrafficHornClip = new AudioClip ("traffic horn");
		GameObject vfx = Make ("VFX", tag: "vfx");
		vfx.AddComponent<AudioSource> ();
		VFXManager sounds = vfx.AddComponent<VFXManager> ();
		sounds.buttonClip = new AudioClip ("button click");
		sounds.hornClip = new AudioClip ("horn");
		Make ("Ads", tag: "ads").AddComponent<AdManagerScript> ();
		Make ("FacebookInit").AddComponent<FbInit> ();
		SplashScript splash = Make ("Splash").AddComponent<SplashScript> ();
		splash.textureSplash = Make ("SplashTexture", splash.gameObject).AddComponent<UITexture> ();
		splash.LevelName = "Home";
	}

	static void Home ()
	{
		// Only PanelMain starts active; every popup starts hidden and is opened by a button.
		GameObject main = Make ("PanelMain");
		GameObject eula = Make ("PanelEULA", active: false);
		GameObject rate = Make ("PopupRate", active: false);
		GameObject settings = Make ("PopupSettings", active: false);
		GameObject credits = Make ("PopupCredits", active: false);
		GameObject ads = Make ("PopupAds", active: false);
		GameObject exit = Make ("PopupExit", active: false);
		GameObject manager = Make ("HomeManager");
		manager.AddComponent<NewHomeManager> ().PanelEULA = eula;
		RateMeManager rateMe = manager.AddComponent<RateMeManager> ();
		rateMe.AllPanels = new[] { main };
		rateMe.PanelRate = rate;
		rateMe.PanelAds = ads;
		ExitGame exitGame = manager.AddComponent<ExitGame> ();
		exitGame.PopupRate = rate;
		exitGame.PopupSettings = settings;
		exitGame.PopupCredits = credits;
		// PopupBuyPro exists only to be wired to ExitGame; no button in this scene opens it.
		exitGame.PopupBuyPro = Make ("PopupBuyPro", active: false);
		exitGame.PopupAds = ads;
		exitGame.PopupExit = exit;

		Make ("PlayButton", main).AddComponent<PlayButton> ();
		Make ("MailButton", main).AddComponent<MailButton> ();
		Make ("ShareButton", main).AddComponent<ShareLinkButton> ();
		Make ("ProButton", main).AddComponent<OpenURLButton> ().url = GameData.proURL;
		// Each panel button names the panel to show, then the panel to hide. Settings, Credits and
		// MoreGames open their popup over main, and their back buttons reverse the pair.
		PanelButton ("SettingsButton", main, settings, main);
		PanelButton ("CreditsButton", main, credits, main);
		PanelButton ("MoreGamesButton", main, ads, main);
		PanelButton ("SettingsBackButton", settings, main, settings);
		PanelButton ("CreditsBackButton", credits, main, credits);
		PanelButton ("MoreGamesBackButton", ads, main, ads);
		PanelButton ("RateLaterButton", rate, main, rate);
		PanelButton ("QuitNoButton", exit, null, exit);
		Make ("QuitYesButton", exit).AddComponent<QuitYesButton> ();
		RateYesButton rateYes = Make ("RateYesButton", rate).AddComponent<RateYesButton> ();
		rateYes.CurrentPanel = rate;
		rateYes.OnPanel = main;

		MusicToggleButton musicButton = Make ("MusicButton", settings).AddComponent<MusicToggleButton> ();
		musicButton.OnButton = Make ("MusicOn", musicButton.gameObject);
		musicButton.OffButton = Make ("MusicOff", musicButton.gameObject);
		SelectControlButton touch = Make ("TouchControlButton", settings).AddComponent<SelectControlButton> ();
		SelectControlButton tilt = Make ("TiltControlButton", settings).AddComponent<SelectControlButton> ();
		touch.controlID = GameData.CTRL_TOUCH;
		tilt.controlID = GameData.CTRL_TILT;
		// Each control button holds its own object as button and the other one as otherbutton, so
		// either can refer to both when chosen.
		foreach (SelectControlButton button in new[] { touch, tilt }) {
			button.gameObject.AddComponent<UIButton> ();
			button.button = button.gameObject;
			button.otherbutton = (button == touch ? tilt : touch).gameObject;
		}

		Make ("CreditsText", credits).AddComponent<CreditsLoop> ();
		OtherGamesButton otherGames = Make ("OtherGamesButton", ads).AddComponent<OtherGamesButton> ();
		otherGames.adTexture = Make ("OtherGamesTexture", ads).AddComponent<UITexture> ();
		// The banner textures and links are parallel arrays: index 0 of one goes with index 0 of
		// the other.
		otherGames.otherGamesTextures = new[] { new Texture ("other game 1 banner"), new Texture ("other game 2 banner") };
		otherGames.otherGameslinks = new[] { "https://example.com/games/1", "https://example.com/games/2" };
	}

	static void Garage ()
	{
		GarageManager garage = Make ("GarageManager", tag: "GarageM").AddComponent<GarageManager> ();
		// Vehicles makes new prefabs each time the scene is built, so the garage and levels never
		// share vehicle objects.
		garage.PlayerVehicles = Vehicles ();
		garage.isColorChangeable = true;
		garage.isCharAvailable = true;
		garage.vehInitRot = Quaternion.identity;
		Make ("NextColorButton").AddComponent<NextTextureButton> ();
		Make ("PrevColorButton").AddComponent<PrevTextureButton> ();
		Make ("GoButton").AddComponent<GoButton> ();
		Make ("BackButton").AddComponent<BackButton> ().levelName = "Home";
	}

	/// <summary>
	/// The two vehicle prefabs, kept out of the scene until instantiated.
	/// </summary>
	static GameObject[] Vehicles ()
	{
		// Vehicle1 has max speed 60 and default paint 1 (red); Vehicle2 has 80 and paint 2 (blue).
		return new[] { Vehicle ("Vehicle1", 60, 1), Vehicle ("Vehicle2", 80, 2) };
	}

	static GameObject Vehicle (string name, float maxSpeed, int colorId)
	{
		// The "Player" tag is what AutoPassenger.OnTriggerEnter checks with CompareTag, and
		// instantiated copies keep it.
		GameObject go = Make (name, tag: "Player");
		go.AddComponent<RCCCarControllerV2> ();
		go.AddComponent<Rigidbody> ();
		go.AddComponent<Collider> ();
		MyVehicleProp prop = go.AddComponent<MyVehicleProp> ();
		prop.playerChar = Make ("Driver", go);
		prop.playerChar.AddComponent<Animation> ();
		prop.vehTextures = new[] { new Texture (name + " red paint"), new Texture (name + " blue paint"), new Texture (name + " yellow paint") };
		prop.vehMaterial = new Material (name + " body");
		prop.colorId = colorId;
		prop.maxSpeed = maxSpeed;
		// Handling and brake are derived from max speed: 60 gives 3 and 6, 80 gives 4 and 8.
		prop.handling = maxSpeed / 20;
		prop.brake = maxSpeed / 10;
		prop.refStandPos = Make ("StandPos", go);
		// Positions follow the parent by offset only, so a vehicle at (0,0,10) has its stand point
		// at (1,0,10) and its sit point at (0,1,9).
		prop.refStandPos.transform.localPosition = new Vector3 (1, 0, 0);
		prop.refSitPos = Make ("SitPos", go);
		prop.refSitPos.transform.localPosition = new Vector3 (0, 1, -1);
		// The passenger camera starts inactive; the camera views start active.
		prop.PassengerCam = Make ("PassengerCam", go, false);
		prop.camViews = new[] { Make ("MainView", go), Make ("HoodView", go), Make ("RearView", go) };
		return Runtime.Prefab (go);
	}

	static void Level ()
	{
		// AutoPassenger.Start finds this object by the "logic" tag, which FindGameObjectWithTag
		// matches only on active objects, so Logic must stay active.
		GarredexRCC4WCarManager manager = Make ("Logic", tag: "logic").AddComponent<GarredexRCC4WCarManager> ();
		manager.Vehicles = Vehicles ();
		manager.Cam = Make ("MainCamera");
		manager.Cam.AddComponent<RCCCarCamera> ();
		manager.Cam.AddComponent<AudioListener> ();
		manager.SecondCam = Make ("SecondCamera");
		manager.initRef = Make ("StartPoint");
		GameObject game = manager.PanelGame = Make ("PanelGame");
		manager.PanelControls = Make ("PanelControls", game);
		// The health bars and, below, the stars start inactive as children of their panels, which
		// show them as needed.
		manager.healthbars = new[] { Make ("HealthBar1", game, false), Make ("HealthBar2", game, false), Make ("HealthBar3", game, false) };
		manager.levelName = Make ("LevelNameLabel", game).AddComponent<UILabel> ();
		manager.labelMsg = Make ("MessageLabel", game).AddComponent<UILabel> ();
		GameObject cleared = manager.PanelLevelCleared = Make ("PanelLevelCleared", active: false);
		manager.stars = new[] { Make ("Star1", cleared, false), Make ("Star2", cleared, false), Make ("Star3", cleared, false) };
		manager.PanelLevelFailed = Make ("PanelLevelFailed", active: false);

		GameObject pause = Make ("PanelPause", active: false);
		// Pause shows PanelPause and hides PanelGame. Resume and Restart both get the same two
		// panels to switch back.
		PanelButton ("PauseButton", game, pause, game);
		ResumeButton resume = Make ("ResumeButton", pause).AddComponent<ResumeButton> ();
		resume.PanelPause = pause;
		resume.PanelGame = game;
		RestartButton restart = Make ("RestartButton", pause).AddComponent<RestartButton> ();
		restart.PanelPause = pause;
		restart.PanelGame = game;

		GameObject passenger = Make ("Passenger", tag: "passenger");
		// Along the z axis the traffic car sits at 5, the reset point at 20 and the passenger at
		// 40. Glow is made after the passenger is placed, so with a zero offset it sits at
		// (0,0,40).
		passenger.transform.position = new Vector3 (0, 0, 40);
		passenger.AddComponent<Animation> ();
		passenger.AddComponent<Collider> ();
		passenger.AddComponent<AutoPassenger> ().glow = Make ("Glow", passenger);
		GameObject resetPoint = Make ("ResetPoint");
		resetPoint.transform.position = new Vector3 (0, 0, 20);
		resetPoint.AddComponent<Collider> ();
		resetPoint.AddComponent<ResetPointTrigger> ();
		GameObject traffic = Make ("TrafficCar");
		traffic.transform.position = new Vector3 (6, 0, 5);
		traffic.AddComponent<SoundHorn> ();
		Make ("StopBGM").AddComponent<StopBGM> ();
	}

	static void Inventory ()
	{
		InvDatabase database = Make ("ItemDatabase").AddComponent<InvDatabase> ();
		// There are three item kinds, one for each of the Weapon, Shield and Body slots, with ids
		// 1 to 3 and maximum levels 10, 10 and 20.
		database.items.Add (new InvBaseItem { id = 1, name = "Sword", slot = InvBaseItem.Slot.Weapon, maxItemLevel = 10 });
		database.items.Add (new InvBaseItem { id = 2, name = "Shield", slot = InvBaseItem.Slot.Shield, maxItemLevel = 10 });
		database.items.Add (new InvBaseItem { id = 3, name = "Armor", slot = InvBaseItem.Slot.Body, maxItemLevel = 20 });
		GameObject character = Make ("Character");
		InvEquipment equipment = character.AddComponent<InvEquipment> ();
		// Item 9 is in no database.
		character.AddComponent<EquipItems> ().itemIDs = new[] { 1, 2, 9 };
		Make ("EquipRandomButton").AddComponent<EquipRandomItem> ().equipment = equipment;
		// The weapon slot watches the Weapon slot of the same equipment that EquipRandomButton
		// fills, and writes into its child label.
		UIEquipmentSlot slot = Make ("WeaponSlot").AddComponent<UIEquipmentSlot> ();
		slot.equipment = equipment;
		slot.slot = InvBaseItem.Slot.Weapon;
		slot.label = Make ("WeaponLabel", slot.gameObject).AddComponent<UILabel> ();
	}
}
