/*
 * Loads the scene named in levelName through MadLevel when clicked.
 */
using UnityEngine;

public class BackButton : MonoBehaviour
{
	public string levelName;

	void OnClick ()
	{
		MadLevelManager.MadLevel.LoadLevelByName (levelName);
	}
}
