/*
 * Checks the rules the jobs rest on, mostly as theories: each case restarts through Play.Run, sets
 * the car's speed, saved preferences, the random draw or an object's active state directly, then
 * types commands and compares what is shown, saved or printed. Draws go through Fixed, which
 * returns its value clamped into the asked range.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests
{
	/// <summary>
	/// Speed 50 costs one bar, 51 costs two, and an accident costs all three; HealthBar1 is always
	/// the first to go, then bar 2, then bar 3.
	/// </summary>
	[Theory]
	[InlineData (50f, false, 2)]
	[InlineData (51f, false, 1)]
	[InlineData (0f, true, 0)]
	public void HitCostsOneUpToSpeedFiftyTwoAboveAndAllOnAccident (float speed, bool accident, int health)
	{
		Run (ToLevel);
		Car.speed = speed;
		Then ("send Logic VehicleHit " + accident);
		AssertShown (health >= 1, "HealthBar3");
		AssertShown (health >= 2, "HealthBar2");
		AssertShown (false, "HealthBar1");
		AssertShown (health <= 0, "PanelLevelFailed");
	}

	/// <summary>
	/// One hit saves stars 1 and 2; two hits save star 1 only. Star 1 is checked in saved data
	/// alone.
	/// </summary>
	[Theory]
	[InlineData (1, 1, 1, 0)]
	[InlineData (2, 1, 0, 0)]
	public void StarsFollowHealthLeft (int hits, int star1, int star2, int star3)
	{
		Run (ToLevel);
		for (int i = 0; i < hits; i++) {
			Then ("send Logic VehicleHit false");
		}
		Then ("send Logic LevelCleared");
		Assert.Equal (new[] { star1, star2, star3 }, new[] { PlayerPrefs.GetInt ("Level1_star_1"), PlayerPrefs.GetInt ("Level1_star_2"), PlayerPrefs.GetInt ("Level1_star_3") });
		AssertShown (star2 == 1, "Star2");
		AssertShown (star3 == 1, "Star3");
	}

	/// <summary>
	/// A single frame at speed 10 after 5 s restarts the stuck timer: 4.5 s later the vehicle has
	/// not moved, and 5.5 s later it is back at StartPoint, since no reset point was passed. In the
	/// second run the passenger camera is active, and 10 s pass without any reset.
	/// </summary>
	[Fact]
	public void StuckTimerRestartsOnOneFastFrameAndWaitsForThePassengerCamera ()
	{
		Vector3 away = new Vector3 (50, 0, 50);
		Run (ToLevel);
		Vehicle.position = away;
		Then ("wait 5");
		Car.speed = 10;
		Then ("wait 0.02");
		Car.speed = 0;
		Then ("wait 4.5");
		AssertAt (away, Vehicle);
		Then ("wait 1");
		AssertAt (Find ("StartPoint").transform.position, Vehicle);

		Run (ToLevel);
		Vehicle.position = away;
		Find ("PassengerCam").SetActive (true);
		Then ("wait 10");
		AssertAt (away, Vehicle);
	}

	/// <summary>
	/// Each case changes one thing from the prompt's path: a played count of 2, IS_RATED of 1, or a
	/// draw of 5 instead of the 9 that the job test uses.
	/// </summary>
	[Theory]
	[InlineData (2, 0, 9)]
	[InlineData (9, 1, 9)]
	[InlineData (9, 0, 5)]
	public void NoRatingPromptBeforeTheFourthStartOnceRatedOrOnALowDraw (int playedBefore, int rated, int draw)
	{
		Run (ToHome);
		PlayerPrefs.SetInt (GameData.PREFS_PLAYED_CNT, playedBefore);
		PlayerPrefs.SetInt (GameData.PREFS_IS_RATED, rated);
		UnityEngine.Random.numbers = new Fixed (draw);
		Then ("load Home", "wait 1");
		AssertShown (false, "PopupRate");
		AssertShown (true, "PanelMain");
	}

	/// <summary>
	/// While any one of these five popups is showing, Escape must not open the exit popup.
	/// </summary>
	[Theory]
	[InlineData ("PopupRate")]
	[InlineData ("PopupSettings")]
	[InlineData ("PopupCredits")]
	[InlineData ("PopupBuyPro")]
	[InlineData ("PopupAds")]
	public void AnotherPopupHoldsOffTheExitPopup (string popup)
	{
		Run (ToHome);
		Find (popup).SetActive (true);
		Then ("key Escape");
		AssertShown (false, "PopupExit");
	}

	/// <summary>
	/// With music state 0 the call must print nothing at all; with 1 it must print exactly one
	/// line, which must come from its own manager.
	/// </summary>
	[Theory]
	[InlineData ("BGM", "PlayGameIntroOnce")]
	[InlineData ("BGM", "PlayGameIntroLoop")]
	[InlineData ("BGM", "PlayLadyScream")]
	[InlineData ("BGM", "PlayTrafficHorn")]
	[InlineData ("BGM", "PlayResultClip")]
	[InlineData ("VFX", "PlayButton")]
	[InlineData ("VFX", "PlayHorn")]
	public void MusicOffSilencesEveryClip (string manager, string method)
	{
		Run ("wait 0.1");
		PlayerPrefs.SetInt (GameData.PREFS_MUSIC_STATE, 0);
		Runtime.lines.Clear ();
		Then ("send " + manager + " " + method);
		Assert.Empty (Runtime.lines);
		PlayerPrefs.SetInt (GameData.PREFS_MUSIC_STATE, 1);
		Then ("send " + manager + " " + method);
		Assert.StartsWith (manager + " plays ", Assert.Single (Runtime.lines));
	}

	/// <summary>
	/// Going back from vehicle 1 wraps to vehicle 2, and going on from 2 wraps to 1. Paints red 1,
	/// blue 2 and yellow 3 wrap as well: back from 1 saves 3, forward from 3 saves 1, and vehicle 2
	/// keeps the 3 from its one click.
	/// </summary>
	[Fact]
	public void VehiclesAndPaintWrapBothWaysAndPaintIsSaved ()
	{
		Run ("wait 3", "click PlayButton", "send GarageManager LoadPrevVeh");
		Assert.NotNull (Find ("Vehicle2(Clone)"));
		Then ("click NextColorButton", "send GarageManager LoadNextVeh");
		Assert.NotNull (Find ("Vehicle1(Clone)"));
		Then ("click PrevColorButton");
		Assert.Equal ("Vehicle1 yellow paint", Get<MyVehicleProp> ("Vehicle1(Clone)").vehMaterial.mainTexture.name);
		Assert.Equal (new[] { 3, 3 }, PlayerPrefsX.GetIntArray (GameData.PREFS_VEH_COLOR));
		Then ("click NextColorButton");
		Assert.Equal ("Vehicle1 red paint", Get<MyVehicleProp> ("Vehicle1(Clone)").vehMaterial.mainTexture.name);
		Assert.Equal (new[] { 1, 3 }, PlayerPrefsX.GetIntArray (GameData.PREFS_VEH_COLOR));
	}

	/// <summary>
	/// Mode 1 sets none of the three flags, mode 3 sets mobile with the accelerometer, and mode 4
	/// sets mobile with the steering wheel; the control panel shows only under mobile control.
	/// </summary>
	[Theory]
	[InlineData (1, false, false, false)]
	[InlineData (3, true, true, false)]
	[InlineData (4, true, false, true)]
	public void ControlModesSetTheCarController (int mode, bool mobile, bool accelerometer, bool wheel)
	{
		Run ("wait 3", "click PlayButton", "wait 0.1");
		PlayerPrefs.SetInt (GameData.PREFS_GAME_CONTROL, mode);
		Then ("load Level1", "wait 2");
		Assert.Equal (new[] { mobile, accelerometer, wheel }, new[] { Car.mobileController, Car.useAccelerometerForSteer, Car.steeringWheelControl });
		AssertShown (mobile, "PanelControls");
	}

	/// <summary>
	/// The listener is disabled and time is stopped by hand, so the check sees pause and resume set
	/// the listener from the saved music state and timeScale back to 1.
	/// </summary>
	[Theory]
	[InlineData (1)]
	[InlineData (0)]
	public void ListenersPlayOnlyWhileMusicIsOnAtStartAndOnResume (int music)
	{
		Run (ToHome);
		PlayerPrefs.SetInt (GameData.PREFS_MUSIC_STATE, music);
		Then ("click PlayButton", "load Level1", "wait 2");
		AudioListener listener = Get<AudioListener> ("MainCamera");
		Assert.Equal (music == 1, listener.enabled);
		listener.enabled = false;
		Time.timeScale = 0;
		Then ("click PauseButton", "click ResumeButton");
		Assert.Equal (music == 1, listener.enabled);
		Assert.Equal (1, Time.timeScale);
	}

	[Theory]
	[InlineData (2, "open URL ")]
	[InlineData (4, null)]
	public void RateButtonOpensThePlatformsStoreAndAlwaysCountsAsRated (int platform, string opened)
	{
		Run (ToHome);
		PlayerPrefs.SetInt (GameData.PREFS_CUR_PLATFORM, platform);
		Find ("PopupRate").SetActive (true);
		Runtime.lines.Clear ();
		Then ("wait 0.1", "click RateYesButton");
		// For platform 2 that exact line must be printed; for 4 the check asks Printed(null) and
		// expects false. Either way, the click saves the game as rated.
		Assert.Equal (opened != null, Printed (opened));
		Assert.Equal (1, PlayerPrefs.GetInt (GameData.PREFS_IS_RATED));
	}
}
