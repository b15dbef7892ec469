/*
 * Loads the Garage scene through MadLevel when the button is clicked.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour
{

	void OnClick ()
	{
		MadLevelManager.MadLevel.LoadLevelByName ("Garage");
	}
}
