/*
 * On click, asks the GarageManager on the object tagged GarageM, found at Start, for the previous
 * colour.
 */
using UnityEngine;

public class PrevTextureButton : MonoBehaviour
{
	GameObject garageManager;
	// Use this for initialization
	void Start ()
	{
		garageManager = GameObject.FindGameObjectWithTag ("GarageM");
	}

	void OnClick ()
	{
		garageManager.GetComponent<GarageManager> ().ApplyPrevColor ();
	}
}
