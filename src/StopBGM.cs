/*
 * Stops background music on Start when an object tagged bgm exists.
 */
using UnityEngine;

public class StopBGM : MonoBehaviour
{
	GameObject bgmObj;
		
	// Use this for initialization
	void Start ()
	{
		bgmObj = GameObject.FindGameObjectWithTag ("bgm");
		if (bgmObj) {
			BGMManager.instance.StopMusic ();
		}
	}
}
