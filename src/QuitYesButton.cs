/*
 * Plays the button sound, then quits through TorlaraSdk when clicked.
 */
using UnityEngine;

public class QuitYesButton : MonoBehaviour
{
	void OnClick ()
	{
		VFXManager.instance.PlayButton ();
		TorlaraSdk.QuitGame ();
	}
}
