/*
 * Picks a random index each time it is enabled, shows that texture, and on click opens the link at
 * the same index.
 */
using UnityEngine;

public class OtherGamesButton : MonoBehaviour
{
	public UITexture adTexture;
	public Texture[] otherGamesTextures;
	public string[] otherGameslinks;
	int rand;

	void OnEnable ()
	{ 
		rand = UnityEngine.Random.Range (0, otherGamesTextures.Length);
		adTexture.mainTexture = otherGamesTextures [rand];
	}
	
	void OnClick ()
	{
		Application.OpenURL (otherGameslinks [rand]);
	}
}
