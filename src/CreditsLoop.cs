/*
 * Scrolls its object upward each frame and puts it back at local y -1000 on start, on enable and
 * once local y passes 1100.
 */
using UnityEngine;

public class CreditsLoop : MonoBehaviour
{
	Vector3 initPos = new Vector3 (0, -1000, 0);
	float speed = 0.25f;
	
	void Start ()
	{
		this.transform.localPosition = initPos;
	}

	void OnEnable ()
	{
		this.transform.localPosition = initPos;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (this.transform.localPosition.y > 1100) {
			this.transform.localPosition = initPos;
		}
		transform.Translate (Vector3.up * Time.deltaTime * speed);
	}
}
