/*
 * Loads the LevelSelect scene through MadLevel when the button is clicked.
 */
using UnityEngine;

public class GoButton : MonoBehaviour
{

	void OnClick ()
	{
		MadLevelManager.MadLevel.LoadLevelByName ("LevelSelect");
	}
}
