/*
 * One of a pair of control buttons: the selected one is tinted green and the other white, and a
 * click stores this button's controlID as the game control.
 */
using UnityEngine;

public class SelectControlButton : MonoBehaviour
{
	public GameObject button, otherbutton;
	public int controlID = 1;
	// Use this for initialization
	void Start ()
	{
		int selCtrl = PlayerPrefs.GetInt (GameData.PREFS_GAME_CONTROL, GameData.CTRL_TILT);
		if (selCtrl == controlID) {
			GetComponent<UIButton> ().defaultColor = Color.green;
			otherbutton.GetComponent<UIButton> ().defaultColor = Color.white;
		}
	}
	
	void OnClick ()
	{
		GetComponent<UIButton> ().defaultColor = Color.green;
		otherbutton.GetComponent<UIButton> ().defaultColor = Color.white;
		PlayerPrefs.SetInt (GameData.PREFS_GAME_CONTROL, controlID);
	}
}
