/*
 * Plays short effect clips through one AudioSource that other scripts reach through the static
 * instance. PlayButton and PlayHorn check the same music setting as BGMManager. They then set the
 * clip, loop flag and volume before playing, so a new effect cuts off the previous one. StopSound
 * and ContinueSound act on that same source without checking the setting.
 */
using UnityEngine;

public class VFXManager : MonoBehaviour
{
	public static VFXManager instance;
	public AudioClip buttonClip;
	public AudioClip hornClip;

	/// <summary>
	/// Same first-instance rule as BGMManager: only the first persists across scenes.
	/// </summary>
	void Awake ()
	{
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (this);
		} else {
			Destroy (gameObject);
		}
	}

	//--------------------------------
	//Volume Interface
	//--------------------------------
	
	public void StopSound ()
	{
		GetComponent<AudioSource> ().Stop ();
	}
	
	public void ContinueSound ()
	{
		GetComponent<AudioSource> ().Play ();
	}

	public void PlayButton ()
	{	
		if (PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1) == 1) {
			GetComponent<AudioSource> ().clip = buttonClip;
			GetComponent<AudioSource> ().loop = false;
			GetComponent<AudioSource> ().volume = 1.0f;
			GetComponent<AudioSource> ().Play ();
		}
	}

	public void PlayHorn ()
	{	
		if (PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1) == 1) {
			GetComponent<AudioSource> ().clip = hornClip;
			GetComponent<AudioSource> ().loop = false;
			GetComponent<AudioSource> ().volume = 1.0f;
			GetComponent<AudioSource> ().Play ();
		}
	}
}
