// Stand-in for Realistic Car Controller: the car controller and car camera hold the settings that
// the scripts give them; nothing drives.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public enum MobileGUIType
	{
		UIController, NGUIController
	}

	public static bool isReady;
	public float speed;
	public bool mobileController;
	public MobileGUIType _mobileControllerType;
	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;
}

public class RCCCarCamera : MonoBehaviour
{
	public Transform playerCar;
}
