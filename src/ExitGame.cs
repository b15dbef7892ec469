/*
 * Opens the exit popup while Escape is held, but only when none of the rate, settings, credits,
 * buy-pro or ads popups is active.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour
{
	public GameObject PopupRate;
	public GameObject PopupSettings; 
	public GameObject PopupCredits; 
	public GameObject PopupBuyPro; 
	public GameObject PopupAds;
	public GameObject PopupExit;

	// Update is called once per frame
	void Update ()
	{	
		if ((!PopupRate.activeSelf) && (!PopupCredits.activeSelf) && (!PopupSettings.activeSelf) && (!PopupBuyPro.activeSelf) && (!PopupAds.activeSelf)) {
			if (Input.GetKey (KeyCode.Escape)) {
				PopupExit.SetActive (true);
			}
		}
	}
}
