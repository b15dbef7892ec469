using UnityEngine;

/// <summary>
/// Sits on each vehicle prefab: the driver, paint textures and material, garage stats, the
/// passenger's stand and sit poses, the passenger camera and the camera views.
/// </summary>
public class MyVehicleProp : MonoBehaviour
{
	public GameObject playerChar;
	public Texture[] vehTextures;
	public Material vehMaterial;
	// 1-based index into vehTextures of the default paint.
	public int colorId = 1;
	public float maxSpeed;
	public float handling;
	public float brake;
	public GameObject refStandPos, refSitPos;
	public GameObject PassengerCam;
	public GameObject[] camViews;
}
