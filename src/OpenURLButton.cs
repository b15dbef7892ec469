/*
 * Opens url on click, playing the button sound first only when an object tagged vfx exists.
 */
using UnityEngine;

public class OpenURLButton : MonoBehaviour
{
	public string url;
	GameObject vfxObj;
	// Use this for initialization
	void Start ()
	{
		vfxObj = GameObject.FindGameObjectWithTag ("vfx");
	}

	
	void OnClick ()
	{
		if (vfxObj) {
			VFXManager.instance.PlayButton ();
		}
		Application.OpenURL (url);
	}
}
