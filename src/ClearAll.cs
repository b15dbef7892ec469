using UnityEngine;

public class ClearAll : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Erases every saved pref, including EULA agreement, rating and play count, on each Start.
		PlayerPrefs.DeleteAll ();
	}
}
