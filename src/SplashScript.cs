using UnityEngine;
using System.Collections;

public class SplashScript : MonoBehaviour
{
	public UITexture textureSplash;
	public string LevelName;

	public float Delay = 1f;

	void Awake ()
	{
		// Hidden before the first frame so the fade starts from invisible.
		textureSplash.alpha = 0;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		PlayerPrefs.SetInt ("GameEntered", 0);
	}

	void Start ()
	{
		BGMManager.instance.PlayGameIntroLoop ();

		StartCoroutine (SplashAndLoadGame ());
	}

	IEnumerator SplashAndLoadGame ()
	{
		float i = 0;
		// Alpha equals elapsed seconds; with Delay 1, that is about a 1s fade plus a 1s hold
		// before LevelName loads.
		while (i < Delay) {
			textureSplash.alpha = i;
			yield return null;
			i += Time.deltaTime;
		}
		
		yield return new WaitForSeconds (Delay);

		MadLevelManager.MadLevel.LoadLevelByName (LevelName);
	}
}
