/*
 * Opens the rating link for the stored platform, marks the game as rated, and swaps CurrentPanel
 * for OnPanel.
 */
using UnityEngine;

public class RateYesButton : MonoBehaviour
{
	int platformId;
	public GameObject CurrentPanel, OnPanel;

	// Use this for initialization
	void Start ()
	{
		// The platform is read once at Start; an unknown id opens no link but the click still
		// marks the game rated.
		platformId = PlayerPrefs.GetInt (GameData.PREFS_CUR_PLATFORM, GameData.PLATFORM_ANDROID); 
	}

	void OnClick ()
	{
		if (platformId == GameData.PLATFORM_ANDROID) {
			Application.OpenURL (GameData.androidRatingURL);
		} else if (platformId == GameData.PLATFORM_IOS) {
			Application.OpenURL (GameData.iOSRatingURL);
		} else if (platformId == GameData.PLATFORM_WP8) {
			Application.OpenURL (GameData.wp8RatingURL);
		}
		PlayerPrefs.SetInt (GameData.PREFS_IS_RATED, 1);

		CurrentPanel.SetActive (false);
		OnPanel.SetActive (true);
	}
}
