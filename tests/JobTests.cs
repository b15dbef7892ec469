/*
 * Walks the game's player paths from a fresh start, one fact each: Play.Run restarts through the
 * host with random draws held by Fixed at the low end of each range, and Then types more commands
 * into the same run. The facts compare scene names, printed lines, saved preferences, which
 * objects are active, and positions. Sound, URLs, Android, ads and Facebook leave no trace but the
 * lines Runtime.Print keeps, so those checks read that log.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// One test for each job of the game, from the start, as a player types it into the host.
/// </summary>
public class JobTests
{
	/// <summary>
	/// At 0.5 s the splash alpha must be part way, between 0.4 and 0.6, with the intro looping; at
	/// 1.7 s the scene is still Splash, and by 2.1 s it is Home. Reloading Splash must still leave
	/// exactly one BGMManager.
	/// </summary>
	[Fact]
	public void SplashFadesInWithIntroLoopingThenHomeLoads ()
	{
		Run ("wait 0.5");
		Assert.InRange (Get<UITexture> ("SplashTexture").alpha, 0.4f, 0.6f);
		Assert.True (Printed ("BGM plays intro music, looping"));
		Then ("wait 1.2");
		Assert.Equal ("Splash", Runtime.scene);
		Then ("wait 0.4");
		Assert.Equal ("Home", Runtime.scene);
		Then ("load Splash", "wait 0.1");
		Assert.Single (Object.FindObjectsOfType<BGMManager> ());
	}

	/// <summary>
	/// By the end of ToLevel the intro must have stopped, and within 2.1 s more of play a traffic
	/// horn must play.
	/// </summary>
	[Fact]
	public void LevelStopsTheMusicAndTrafficHornsWhileMusicIsOn ()
	{
		Run (ToLevel);
		Assert.True (Printed ("BGM stops intro music"));
		Then ("wait 2.1");
		Assert.True (Printed ("BGM plays traffic horn"));
	}

	/// <summary>
	/// The music state is read with a default of 1, so 0 after the first click means off. The
	/// second click must save 1 again, and the very last printed line must be the intro restarting
	/// in a loop.
	/// </summary>
	[Fact]
	public void MusicButtonTurnsMusicOffAndOn ()
	{
		Run ("wait 3", "click SettingsButton", "click MusicButton");
		Assert.Equal (0, PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1));
		Assert.True (Printed ("BGM stops intro music"));
		AssertShown (true, "MusicOff");
		AssertShown (false, "MusicOn");
		Then ("click MusicButton");
		Assert.Equal (1, PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1));
		Assert.Equal ("BGM plays intro music, looping", Runtime.lines.Last ());
		AssertShown (true, "MusicOn");
	}

	/// <summary>
	/// The EULA panel shows on the first Home visit; after OnAgreed, a trip to the garage and back
	/// must land on Home with the panel hidden.
	/// </summary>
	[Fact]
	public void EulaShowsOnTheFirstHomeVisitOnly ()
	{
		Run (ToHome);
		AssertShown (true, "PanelEULA");
		Then ("send HomeManager OnAgreed", "click PlayButton", "click BackButton", "wait 0.1");
		Assert.Equal ("Home", Runtime.scene);
		AssertShown (false, "PanelEULA");
	}

	/// <summary>
	/// With draws held at 9, Home is loaded three more times after the first visit: the prompt
	/// stays hidden on the third visit and takes the main panel's place on the fourth. Rating opens
	/// androidRatingURL and saves IS_RATED as 1.
	/// </summary>
	[Fact]
	public void RatingPromptFromTheFourthStartAndRateButtonOpensTheStore ()
	{
		Run (ToHome);
		UnityEngine.Random.numbers = new Fixed (9);
		Then ("load Home", "wait 0.1", "load Home", "wait 1");
		AssertShown (false, "PopupRate");
		Then ("load Home", "wait 0.6");
		AssertShown (true, "PopupRate");
		AssertShown (false, "PanelMain");
		Then ("click RateYesButton");
		Assert.True (Printed ("open URL " + GameData.androidRatingURL));
		Assert.Equal (1, PlayerPrefs.GetInt (GameData.PREFS_IS_RATED));
		AssertShown (false, "PopupRate");
		AssertShown (true, "PanelMain");
	}

	/// <summary>
	/// Play, Go and Back step through Home, Garage and LevelSelect one scene at a time, Credits
	/// opens its popup over Home in place of the main panel, and the VFX object must print a click
	/// sound on the way.
	/// </summary>
	[Fact]
	public void MenuButtonsMoveBetweenScenesAndPanels ()
	{
		Run ("wait 3", "click PlayButton");
		Assert.Equal ("Garage", Runtime.scene);
		Then ("click GoButton");
		Assert.Equal ("LevelSelect", Runtime.scene);
		Then ("click BackButton");
		Assert.Equal ("Garage", Runtime.scene);
		Then ("click BackButton", "click CreditsButton");
		Assert.Equal ("Home", Runtime.scene);
		AssertShown (true, "PopupCredits");
		AssertShown (false, "PanelMain");
		Assert.True (Printed ("VFX plays button click"));
	}

	/// <summary>
	/// Yes must both print the Torlara QuitGame line and reach Application.Quit, which sets
	/// Runtime.quit.
	/// </summary>
	[Fact]
	public void EscapeOpensTheExitPopupAndYesQuits ()
	{
		Run ("wait 3", "key Escape");
		AssertShown (true, "PopupExit");
		Then ("click QuitYesButton");
		Assert.True (Printed ("Torlara: QuitGame"));
		Assert.True (Runtime.quit);
	}

	[Fact]
	public void LinkButtonsOpenUrlsMailAndAndroidShare ()
	{
		Run ("wait 3", "click ProButton", "click MailButton", "click ShareButton", "click MoreGamesButton", "click OtherGamesButton");
		Assert.True (Printed ("open URL " + GameData.proURL));
		// Only the mailto: scheme is checked, not the address that follows it.
		Assert.Contains (Runtime.lines, l => l.StartsWith ("open URL mailto:"));
		Assert.True (Printed ("Android: com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent)"));
		Assert.True (Printed ("OtherGamesTexture shows texture other game 1 banner"));
		Assert.True (Printed ("open URL https://example.com/games/1"));
	}

	/// <summary>
	/// At 4 s the credits sit at y -999; placed at 1101, they must be back at -1000 after one short
	/// wait, so the roll restarts from the bottom once it passes the top.
	/// </summary>
	[Fact]
	public void CreditsRollUpAndLoop ()
	{
		Run ("wait 3", "click CreditsButton", "wait 4");
		Transform credits = Find ("CreditsText").transform;
		AssertAt (new Vector3 (0, -999, 0), credits);
		credits.localPosition = new Vector3 (0, 1101, 0);
		Then ("wait 0.02");
		AssertAt (new Vector3 (0, -1000, 0), credits);
	}

	/// <summary>
	/// After the Clear scene the EULA shows again although it was agreed to, and the played count
	/// is 1, counting only the Home visit that follows.
	/// </summary>
	[Fact]
	public void ClearSceneErasesSavedData ()
	{
		Run ("wait 3", "send HomeManager OnAgreed", "load Clear", "wait 0.1", "load Home", "wait 0.1");
		AssertShown (true, "PanelEULA");
		Assert.Equal (1, PlayerPrefs.GetInt (GameData.PREFS_PLAYED_CNT));
	}

	/// <summary>
	/// The log is cleared so that the second check can see only the interstitial request made by
	/// LevelFailed.
	/// </summary>
	[Fact]
	public void GarageAndLevelEndsShowAds ()
	{
		Run (ToLevel);
		Assert.True (Printed ("Chartboost: LoadInterstitialAd"));
		Runtime.lines.Clear ();
		Then ("send Logic LevelFailed");
		Assert.True (Printed ("Chartboost: LoadInterstitialAd"));
	}

	/// <summary>
	/// Runtime.Frame scales deltaTime by timeScale, so at 0 Time.time stands still and no
	/// WaitForSeconds comes due: the splash stays put for 3 s, and OnHideUnity true must restart
	/// time so that Home loads within 2 s.
	/// </summary>
	[Fact]
	public void FacebookStartsAndFreezesGameTimeWhileItsUiCovers ()
	{
		Run ("wait 0.1", "send FacebookInit OnHideUnity false", "wait 3");
		Assert.True (Printed ("Facebook: ActivateApp"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("Splash", Runtime.scene);
		Then ("send FacebookInit OnHideUnity true", "wait 2");
		Assert.Equal ("Home", Runtime.scene);
	}

	[Fact]
	public void FacebookExampleMenusLogEventsAndFetchAppLinks ()
	{
		Run ("load Facebook", "gui Log FB App Event", "gui Get App Link", "gui Fetch Deferred App Link");
		Assert.True (Printed ("Facebook: LogAppEvent UnlockedAchievement Description=Clicked 'Log AppEvent' button"));
		Assert.True (Printed ("Facebook: GetAppLink"));
		Assert.True (Printed ("Facebook: FetchDeferredAppLinkData"));
		// Each of the two app link requests must print one empty-result status line, so exactly
		// two such lines are expected.
		Assert.Equal (2, Runtime.lines.Count (l => l == "status: Result: {}"));
	}

	/// <summary>
	/// The touch button turns green and the tilt button white; in Level1 the car must then use the
	/// NGUI mobile controller without accelerometer steering.
	/// </summary>
	[Fact]
	public void ChosenControlIsAppliedToTheVehicle ()
	{
		Run ("wait 3", "click SettingsButton", "click TouchControlButton");
		Assert.Equal (Color.green, Get<UIButton> ("TouchControlButton").defaultColor);
		Assert.Equal (Color.white, Get<UIButton> ("TiltControlButton").defaultColor);
		Then ("click SettingsBackButton", "click PlayButton", "click GoButton", "load Level1", "wait 2");
		Assert.True (Car.mobileController);
		Assert.Equal (RCCCarControllerV2.MobileGUIType.NGUIController, Car._mobileControllerType);
		Assert.False (Car.useAccelerometerForSteer);
	}

	/// <summary>
	/// The garage saves speeds 60 and 80 and unlock flags true and false for the two vehicles.
	/// Paint is saved per vehicle: a click changes only the shown vehicle's entry, so 2, 2 becomes
	/// 2, 3 after the switch to Vehicle2(Clone).
	/// </summary>
	[Fact]
	public void GarageShowsTheVehicleAndSavesPaint ()
	{
		Run ("wait 3", "click PlayButton", "wait 0.1");
		Assert.Equal (new[] { 60f, 80f }, PlayerPrefsX.GetFloatArray (GameData.PREFS_VEH_SPEED));
		Assert.Equal (new[] { true, false }, PlayerPrefsX.GetBoolArray (GameData.PREFS_VEH_UNLOCKEDSTATUS));
		Assert.True (Printed ("Vehicle1 body shows texture Vehicle1 red paint"));
		Then ("click NextColorButton");
		Assert.True (Printed ("Vehicle1 body shows texture Vehicle1 blue paint"));
		Assert.Equal (new[] { 2, 2 }, PlayerPrefsX.GetIntArray (GameData.PREFS_VEH_COLOR));
		Then ("send GarageManager LoadNextVeh");
		Assert.NotNull (Find ("Vehicle2(Clone)"));
		Assert.Null (Find ("Vehicle1(Clone)"));
		Then ("click NextColorButton");
		Assert.Equal (new[] { 2, 3 }, PlayerPrefsX.GetIntArray (GameData.PREFS_VEH_COLOR));
	}

	/// <summary>
	/// The blue paint picked in the garage must carry into the level. For the first second the name
	/// and the pickup hint show with the health bars hidden; one second later the camera follows
	/// the vehicle, and the bars, the controls and isReady are all on.
	/// </summary>
	[Fact]
	public void LevelStartsWithVehicleCameraPaintAndHint ()
	{
		Run ("wait 3", "click PlayButton", "click NextColorButton", "click GoButton", "load Level1", "wait 1");
		Assert.Equal ("Level1", Get<UILabel> ("LevelNameLabel").text);
		Assert.Equal ("Pick up the Waiting Passenger!", Get<UILabel> ("MessageLabel").text);
		AssertShown (false, "HealthBar1");
		Then ("wait 1");
		Assert.Same (Vehicle, Get<RCCCarCamera> ("MainCamera").playerCar);
		Assert.Equal ("Vehicle1 blue paint", Get<MyVehicleProp> ("Vehicle1(Clone)").vehMaterial.mainTexture.name);
		AssertShown (true, "HealthBar1", "HealthBar2", "HealthBar3", "PanelControls");
		Assert.True (RCCCarControllerV2.isReady);
	}

	/// <summary>
	/// Entering her trigger switches to the passenger camera and the get-in animation; 4.1 s later
	/// she must sit at SitPos as its child with the drop-off hint shown, and a second entry must
	/// print nothing at all.
	/// </summary>
	[Fact]
	public void PassengerGetsInWhenTheVehicleReachesHer ()
	{
		Run (ToLevel);
		Then ("enter Passenger Vehicle1(Clone)");
		AssertShown (true, "PassengerCam");
		AssertShown (false, "PanelGame", "Glow");
		Assert.True (Printed ("Passenger cross-fades to animation GetInAuto"));
		Then ("wait 4.1");
		Assert.Same (Find ("SitPos").transform, Find ("Passenger").transform.parent);
		AssertAt (Find ("SitPos").transform.position, Find ("Passenger").transform);
		AssertShown (false, "PassengerCam");
		AssertShown (true, "PanelGame");
		Assert.Equal ("Find the destination and drop the passenger!", Get<UILabel> ("MessageLabel").text);
		Runtime.lines.Clear ();
		Then ("enter Passenger Vehicle1(Clone)");
		Assert.Empty (Runtime.lines);
	}

	/// <summary>
	/// At the car's speed after ToLevel each hit costs one bar, so the third hit empties all three,
	/// swaps the game panel for the failed panel and clears isReady.
	/// </summary>
	[Fact]
	public void ThreeHitsFailTheLevel ()
	{
		Run (ToLevel);
		Then ("send Logic VehicleHit false", "send Logic VehicleHit false");
		AssertShown (false, "PanelLevelFailed");
		Then ("send Logic VehicleHit false");
		AssertShown (false, "HealthBar1", "HealthBar2", "HealthBar3", "PanelGame");
		AssertShown (true, "PanelLevelFailed");
		Assert.False (RCCCarControllerV2.isReady);
	}

	/// <summary>
	/// A clear with no hits saves the level as completed with star 3 set, and the intro plays once,
	/// since the expected line has no looping suffix.
	/// </summary>
	[Fact]
	public void ClearedLevelSavesItsStars ()
	{
		Run (ToLevel);
		Then ("send Logic LevelCleared");
		Assert.Equal (1, PlayerPrefs.GetInt ("Level1_completed"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Level1_star_3"));
		AssertShown (true, "PanelLevelCleared", "Star1", "Star2", "Star3");
		Assert.True (Printed ("BGM plays intro music"));
	}

	/// <summary>
	/// Once a reset point has been passed, a vehicle left still at (50, 0, 50) must be put back at
	/// that point within 6.3 s.
	/// </summary>
	[Fact]
	public void StuckVehicleGoesBackToTheLastResetPoint ()
	{
		Run (ToLevel);
		Then ("enter ResetPoint Vehicle1(Clone)");
		Vehicle.position = new Vector3 (50, 0, 50);
		Then ("wait 6.3");
		AssertAt (Find ("ResetPoint").transform.position, Vehicle);
	}

	/// <summary>
	/// Each C press moves to the next view in the cycle: the second camera under HoodView, then
	/// under RearView, then the main camera again with the second one hidden.
	/// </summary>
	[Fact]
	public void HornTrafficHornAndCameraViews ()
	{
		Run (ToLevel);
		Then ("key H");
		Assert.True (Printed ("VFX plays horn"));
		Assert.True (Printed ("Driver cross-fades to animation Horn"));
		Then ("key C");
		AssertShown (false, "MainCamera");
		AssertShown (true, "SecondCamera");
		Assert.Same (Find ("HoodView").transform, Find ("SecondCamera").transform.parent);
		Then ("key C");
		Assert.Same (Find ("RearView").transform, Find ("SecondCamera").transform.parent);
		Then ("key C");
		AssertShown (true, "MainCamera");
		AssertShown (false, "SecondCamera");
	}

	/// <summary>
	/// ResetLevel must restore full health and the glow and put the passenger back at (0, 0, 40)
	/// with no parent, undoing the pickup; Restart reloads Level1, so its load line appears twice.
	/// </summary>
	[Fact]
	public void PausePanelResumesResetsAndRestarts ()
	{
		Run (ToLevel);
		Then ("click PauseButton");
		AssertShown (true, "PanelPause");
		Then ("click ResumeButton", "enter Passenger Vehicle1(Clone)", "wait 4.1", "send Logic VehicleHit false");
		AssertShown (true, "PanelGame");
		AssertShown (false, "PanelPause", "HealthBar1");
		Then ("send Logic ResetLevel");
		AssertShown (true, "HealthBar1", "Glow");
		AssertAt (new Vector3 (0, 0, 40), Find ("Passenger").transform);
		Assert.Null (Find ("Passenger").transform.parent);
		Then ("click PauseButton", "click RestartButton");
		Assert.Equal (2, Runtime.lines.Count (l => l == "scene Level1 loaded"));
	}

	/// <summary>
	/// The scene must warn about item ID 9 yet still equip a shield and a level 1 broken sword;
	/// clicking the weapon slot empties the label, and the random equip button brings the sword
	/// back.
	/// </summary>
	[Fact]
	public void InventoryEquipsItemsAndSlotsSwapThem ()
	{
		Run ("load Inventory", "wait 0.1");
		Assert.True (Printed ("warning: Can't resolve the item ID of 9"));
		Assert.Equal ("Shield", Get<InvEquipment> ("Character").GetItem (InvBaseItem.Slot.Shield).baseItem.name);
		Assert.Equal ("Broken Sword (level 1)", Get<UILabel> ("WeaponLabel").text);
		Then ("click WeaponSlot", "wait 0.1");
		Assert.Equal ("", Get<UILabel> ("WeaponLabel").text);
		Then ("click EquipRandomButton", "wait 0.1");
		Assert.Equal ("Broken Sword (level 1)", Get<UILabel> ("WeaponLabel").text);
	}
}
