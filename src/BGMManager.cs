/*
 * Plays background and effect clips through one AudioSource on a component that other scripts
 * reach through its static instance. Each Play method first checks the stored music setting. It
 * then swaps the clip, loop flag and volume before playing, so a new call cuts off whatever was
 * playing. The volume methods act on that same source without checking the setting.
 */
using UnityEngine;

public class BGMManager : MonoBehaviour
{
	public static BGMManager instance;
	public AudioClip Gameintro;
	public AudioClip LadyScreamClip;
	public AudioClip ResultClip;
	public AudioClip TrafficHornClip;

	void Awake ()
	{
		// The first instance is kept across scene loads; a copy from a reloaded scene is destroyed.
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (this);
		} else {
			Destroy (gameObject);
		}
	}

	public void PlayGameIntroOnce ()
	{
		// A missing key reads as 1, so music is on until the toggle stores 0.
		if (PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1) == 1) {
			GetComponent<AudioSource> ().clip = Gameintro;
			GetComponent<AudioSource> ().loop = false;
			GetComponent<AudioSource> ().volume = 1.0f;
			GetComponent<AudioSource> ().Play ();
		}
	}

	public void PlayGameIntroLoop ()
	{
		if (PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1) == 1) {
			GetComponent<AudioSource> ().clip = Gameintro;
			// Only this Play method loops, so the intro repeats until StopMusic or another Play
			// call replaces it.
			GetComponent<AudioSource> ().loop = true;
			GetComponent<AudioSource> ().volume = 1.0f;
			GetComponent<AudioSource> ().Play ();
		}
	}

	public void PlayLadyScream ()
	{
		if (PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1) == 1) {
			GetComponent<AudioSource> ().clip = LadyScreamClip;
			GetComponent<AudioSource> ().loop = false;
			GetComponent<AudioSource> ().volume = 1.0f;
			GetComponent<AudioSource> ().Play ();
		}
	}

	public void PlayTrafficHorn ()
	{
		if (PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1) == 1) {
			GetComponent<AudioSource> ().clip = TrafficHornClip;
			GetComponent<AudioSource> ().loop = false;
			GetComponent<AudioSource> ().volume = 1.0f;
			GetComponent<AudioSource> ().Play ();
		}
	}

	public void PlayResultClip ()
	{
		if (PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1) == 1) {
			GetComponent<AudioSource> ().clip = ResultClip;
			GetComponent<AudioSource> ().loop = false;
			GetComponent<AudioSource> ().volume = 1.0f;
			GetComponent<AudioSource> ().Play ();
		}
	}

	//--------------------------------
	//Volume Interface
	//--------------------------------
	public void SetVolume (float vol)
	{
		GetComponent<AudioSource> ().volume = vol;
	}

	public void StopMusic ()
	{
		GetComponent<AudioSource> ().Stop ();
	}

	public void ContinueMusic ()
	{
		GetComponent<AudioSource> ().Play ();
	}
}
