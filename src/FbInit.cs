/*
 * Initialises the Facebook SDK on Start, activates the app once it is ready, and stops game time
 * while the SDK hides the game.
 */
using UnityEngine;

using Facebook.Unity;

public class FbInit : MonoBehaviour
{
	void Start ()
	{
		FB.Init (InitCallback, OnHideUnity);
	}

	private void InitCallback ()
	{
		if (FB.IsInitialized) {
			FB.ActivateApp ();
		} else {
			Debug.Log ("Failed to Initialize the Facebook SDK");
		}
	}
	
	private void OnHideUnity (bool isGameShown)
	{
		if (!isGameShown) {
			Time.timeScale = 0;
		} else {
			Time.timeScale = 1;
		}
	}
}
