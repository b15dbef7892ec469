/*
 * Holds shared constants as static fields: PlayerPrefs key names, achievement IDs, numeric codes
 * for controls, platforms, race types and fail reasons, store links and reward amounts. Other
 * scripts read them through the class, as in GameData.PREFS_MUSIC_STATE. The fields are not
 * readonly, so any script can reassign them at runtime, and a renamed key leaves values saved
 * under the old name unread.
 */
using UnityEngine;

public class GameData : MonoBehaviour
{
	//Game PlayerPrefs
	public static string PREFS_IS_FIRST_TIME = "PREFS_IS_FIRST_TIME";
	public static string PREFS_TOTAL_COINS = "PREFS_TOTAL_COINS";
	public static string PREFS_COINS_EARNED = "PREFS_COINS_EARNED";

	/// <summary>
	/// Read with default 1 by both audio managers and the music toggle; 1 lets music and the button
	/// and horn effects play, 0 silences them.
	/// </summary>
	public static string PREFS_MUSIC_STATE = "PREFS_MUSIC_STATE";
	public static string PREFS_SOUND_STATE = "PREFS_SOUND_STATE";
	public static string PREFS_PLAYER_CONTROL = "PREFS_PLAYER_CONTROL";
	public static string PREFS_LAST_USED_VEH = "PREFS_LAST_USED_VEH";
	public static string PREFS_LAST_USED_COLOR = "PREFS_LAST_USED_COLOR";
	public static string PREFS_CUR_SEL_VEH = "PREFS_CUR_SEL_VEH";
	public static string PREFS_CUR_SEL_COL = "PREFS_CUR_SEL_COL";
	/// <summary>
	/// The rate button sets this to 1; while it is 0 the rate prompt can still appear.
	/// </summary>
	public static string PREFS_IS_RATED = "PREFS_IS_RATED";
	public static string PREFS_IS_LIKED = "PREFS_IS_LIKED";
	public static string PREFS_PLAY_CNT = "PREFS_PLAY_CNT";

	public static string PREFS_VEH_UNLOCKEDSTATUS = "PREFS_VEH_UNLOCKEDSTATUS";
	public static string PREFS_VEH_SPEED = "PREFS_VEH_SPEED";
	public static string PREFS_VEH_HANDLING = "PREFS_VEH_HANDLING";
	public static string PREFS_VEH_BRAKE = "PREFS_VEH_BRAKE";
	public static string PREFS_VEH_COLOR = "PREFS_VEH_COLOR";

	public static string PREFS_CUR_SEL_COL_ID = "PREFS_CUR_SEL_COL_ID";
	/// <summary>
	/// Holds one of the PLATFORM_ values below; the rate button treats a missing key as
	/// PLATFORM_ANDROID.
	/// </summary>
	public static string PREFS_CUR_PLATFORM = "PREFS_CUR_PLATFORM";
	public static string PREFS_CUR_ENVI = "PREFS_CUR_ENVI";

	//Environment PlayerPrefs
	public static string PREFS_ENVI1_ISUNLOCKED = "PREFS_ENVI1_ISUNLOCKED";
	public static string PREFS_ENVI2_ISUNLOCKED = "PREFS_ENVI2_ISUNLOCKED";

	//Game Mode
	public static string PREFS_IS_ADS_REMOVED = "PREFS_IS_ADS_REMOVED";

	//Scoring PlayerPrefs
	public static string PREFS_HISCORE = "PREFS_HISCORE";
	public static string PREFS_HIKILLS = "PREFS_HIKILLS";
	/// <summary>
	/// Raised by one on each Start of the rate prompt manager, which waits until the count passes 3
	/// before offering the prompt.
	/// </summary>
	public static string PREFS_PLAYED_CNT = "PREFS_PLAYED_CNT";

	public static string PREFS_ACH1 = "PREFS_ACH1";
	public static string PREFS_ACH2 = "PREFS_ACH2";
	public static string PREFS_ACH3 = "PREFS_ACH3";
	public static string PREFS_ACH4 = "PREFS_ACH4";
	public static string PREFS_ACH5 = "PREFS_ACH5";
	public static string PREFS_ACH6 = "PREFS_ACH6";
	public static string PREFS_ACH7 = "PREFS_ACH7";
	public static string PREFS_ACH8 = "PREFS_ACH8";
	public static string PREFS_ACH9 = "PREFS_ACH9";

	public static string ACHIEVEMENT1_1CC = "YOUR_ACHIEVEMENT_ID_1";
	public static string ACHIEVEMENT2_2CC = "YOUR_ACHIEVEMENT_ID_2";
	public static string ACHIEVEMENT3_3CC = "YOUR_ACHIEVEMENT_ID_3";
	public static string ACHIEVEMENT4_4CC = "YOUR_ACHIEVEMENT_ID_4";
	public static string ACHIEVEMENT5_5CC = "YOUR_ACHIEVEMENT_ID_5";
	public static string ACHIEVEMENT6_6CC = "YOUR_ACHIEVEMENT_ID_6";
	public static string ACHIEVEMENT7_7CC = "YOUR_ACHIEVEMENT_ID_7";
	public static string ACHIEVEMENT8_8CC = "YOUR_ACHIEVEMENT_ID_8";
	public static string ACHIEVEMENT9_9CC = "YOUR_ACHIEVEMENT_ID_9";

	/// <summary>
	/// These differ from CTRL_TILT and CTRL_TOUCH below, for example tilt is 1 here but 3 there;
	/// the control buttons store and compare the CTRL_ values.
	/// </summary>
	public static int TILT_ID = 1;
	public static int TOUCH_ID = 2;
	

	/// <summary>
	/// Each stored platform value picks exactly one rating link in the rate button.
	/// </summary>
	public static int PLATFORM_ANDROID = 1;
	public static int PLATFORM_IOS = 2;
	public static int PLATFORM_WP8 = 3;

	public static string fbPageURL = string.Empty;
	public static string androidRatingURL = "market://details?id=com.valravel.tuktukhillclimbing";
	public static string iOSRatingURL = string.Empty;
	public static string wp8RatingURL = string.Empty;
	public static string proURL = "market://details?id=com.valravel.tuktukhillclimbingpro";

	public static string PREFS_SELECTED_AVATAR = "PREFS_SELECTED_AVATAR";
	public static string PREFS_IS_AVATAR_SELECTED ="PREFS_IS_AVATAR_SELECTED";

	public static string PREFS_IS_LINDA_DONE = "PREFS_IS_LINDA_DONE";
	public static string PREFS_IS_GARAGE_DONE = "PREFS_IS_GARAGE_DONE";

	/// <summary>
	/// Stores the controlID of the chosen control button; it is read with CTRL_TILT as default, so
	/// tilt counts as selected until a button is clicked.
	/// </summary>
	public static string PREFS_GAME_CONTROL = "PREFS_GAME_CONTROL";
	public static int CTRL_TILT = 3;
	public static int CTRL_TOUCH = 2;
	

	public static int TWIN_JAY_ID = 1;
	public static int TWIN_KAY_ID = 2;

	public static int RACE_TYPE_ENDLESS = 1;
	public static int RACE_TYPE_TIME = 2;
	public static int TIME_RACE_SECS = 90;

	public static int REWARD_FOR_RATING = 100;
	public static int REWARD_FOR_LIKING = 100;

	public static int FAILCODE_ACCIDENT = 1;
	public static int FAILCODE_BRO_WON = 2;
	public static int FAILCODE_I_WON = 3;

	public static int OVERTAKE_BONUS_1 = 10;
	public static int OVERTAKE_BONUS_2 = 15;
	public static int OVERTAKE_BONUS_3 = 25;
}
