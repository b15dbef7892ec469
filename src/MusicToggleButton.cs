/*
 * Keeps the music setting and two on/off button objects in step. Start shows the button that
 * matches the stored value and stops music if it is off. Each click flips the value and the
 * buttons.
 */
using UnityEngine;

public class MusicToggleButton : MonoBehaviour
{
	public GameObject OnButton;
	public GameObject OffButton;

	// Use this to start
	void Start ()
	{
		int status = PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1);
		if (status == 1) {
			OnButton.SetActive (true);
			OffButton.SetActive (false);
		} else {
			BGMManager.instance.StopMusic ();
			OnButton.SetActive (false);
			OffButton.SetActive (true);
		}
	}

	void OnClick ()
	{
		VFXManager.instance.PlayButton ();
		int status = PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1);
		if (status == 1) {
			BGMManager.instance.StopMusic ();
			OnButton.SetActive (false);
			OffButton.SetActive (true);
			PlayerPrefs.SetInt (GameData.PREFS_MUSIC_STATE, 0);
		} else {
			OnButton.SetActive (true);
			OffButton.SetActive (false);
			PlayerPrefs.SetInt (GameData.PREFS_MUSIC_STATE, 1);
			// Music restarts only after the setting is saved as 1, because the Play methods check
			// it first.
			BGMManager.instance.PlayGameIntroLoop ();
		}
	}
}
