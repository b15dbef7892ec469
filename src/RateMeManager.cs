/*
 * Counts each Start in the played-count pref. For an unrated game after more than three starts, it
 * sometimes hides every panel in AllPanels and shows the rate panel half a second later.
 */
using UnityEngine;
using System.Collections;

public class RateMeManager : MonoBehaviour
{
	public GameObject[] AllPanels;
	public GameObject PanelRate;
	public GameObject PanelAds;
	GameObject adsObj;
	// Use this for initialization
	void Start ()
	{
		adsObj = GameObject.FindGameObjectWithTag ("ads");
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Application.targetFrameRate = 60;

		int isRated = PlayerPrefs.GetInt (GameData.PREFS_IS_RATED, 0);

		int playedCnt = PlayerPrefs.GetInt (GameData.PREFS_PLAYED_CNT, 0);
		playedCnt++;
		PlayerPrefs.SetInt (GameData.PREFS_PLAYED_CNT, playedCnt);

		int randomVal = Random.Range (0, 10);

		// Random.Range(0, 10) gives 0 to 9, so randomVal > 5 passes on 6 to 9, four times in ten;
		// on the fourth start playedCnt is 4, so the prompt may show.
		if (isRated == 0 && (playedCnt > 3) && (randomVal > 5)) {
			StartCoroutine (RatePopUp ());
		} 
	}

	IEnumerator RatePopUp ()
	{	
		yield return new WaitForSeconds (0.5f);
		foreach (GameObject offpanel in AllPanels) {
			offpanel.SetActive (false);
		}
		PanelRate.SetActive (true);
	}

	IEnumerator AdsPopUp ()
	{	
		yield return new WaitForSeconds (0.5f);
		foreach (GameObject offpanel in AllPanels) {
			offpanel.SetActive (false);
		}
		PanelAds.SetActive (true);
	}
}
