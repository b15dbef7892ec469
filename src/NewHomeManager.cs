/*
 * Shows the EULA panel until OnAgreed stores 1 under EULA_FIRST_TIME; after that, Start hides it.
 */
using UnityEngine;

public class NewHomeManager : MonoBehaviour
{
	public GameObject PanelEULA;
	
	void Start ()
	{
		if (PlayerPrefs.GetInt ("EULA_FIRST_TIME", 0) == 0) {
			PanelEULA.SetActive (true);
		} else {
			PanelEULA.SetActive (false);
		}
	}
	
	public void OnAgreed ()
	{
		PanelEULA.SetActive (false);
		PlayerPrefs.SetInt ("EULA_FIRST_TIME", 1);
	}
}
