using UnityEngine;

public class AutoPassenger : MonoBehaviour
{
	public GameObject glow;
	GameObject logicController;

	void Start ()
	{
		logicController = GameObject.FindGameObjectWithTag ("logic");
	}

	public void ShowGlow ()
	{
		glow.SetActive (true);
	}

	public void HideGlow ()
	{
		glow.SetActive (false);
	}

	/// <summary>
	/// The player's vehicle starts the pickup, once, until the passenger is picked.
	/// </summary>
	void OnTriggerEnter (Collider col)
	{
		if (col.CompareTag ("Player") && !logicController.GetComponent<GarredexRCC4WCarManager> ().IsPassengerPickedByAuto ()) {
			logicController.GetComponent<GarredexRCC4WCarManager> ().PassengerEntry (gameObject);
		}
	}
}
