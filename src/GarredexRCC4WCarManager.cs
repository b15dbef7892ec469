/*
 * Runs one driving level. Start spawns the chosen vehicle at initRef, and AssignCam then finds it
 * by its Player tag, sets up its controller for the stored control mode and applies its stored
 * colour texture. The vehicle has three health points that hits remove, faster hits removing more.
 * Reaching zero fails the level, and clearing it turns the health left into stars saved to the
 * level profile. The static RCCCarControllerV2.isReady flag gates driving and auto-reset. It is
 * cleared during passenger pickup, level end and repositioning, and set again when each of these
 * finishes. A vehicle left slow for five seconds is returned to the last checkpoint.
 */
using UnityEngine;
using System.Collections;

public class GarredexRCC4WCarManager : MonoBehaviour {


	public GameObject[] Vehicles;
	public GameObject Cam, SecondCam;
	/// <summary>
	/// Null until AssignCam runs 1.5 seconds after Start, so the key handlers in Update check it
	/// before use.
	/// </summary>
	Transform playerVeh;
	/// <summary>
	/// Read from prefs in Start. AssignCam compares it with 1, CTRL_TOUCH, CTRL_TILT and 4.
	/// </summary>
	int controlMode;
	public GameObject PanelControls;
	public GameObject initRef,PanelGame,PanelLevelCleared, PanelLevelFailed;
	public GameObject[] healthbars, stars;
	public UILabel levelName;
	/// <summary>
	/// Index into the vehicle's camViews. 0 means the main camera, and any other value means
	/// SecondCam placed at that view.
	/// </summary>
	int camId;
	GameObject Passenger;
	Vector3 passengerInitPos;
	Quaternion passengerInitRot;
	/// <summary>
	/// Checkpoint used by auto-reset. It starts at initRef and is moved by SetLastResetPoint.
	/// </summary>
	Vector3 lastResetPos;
	Quaternion lastResetRot;
	/// <summary>
	/// Seconds the vehicle has stayed below speed 5. AutoReset zeroes it whenever that condition
	/// breaks.
	/// </summary>
	float resetTime;
	public UILabel labelMsg;
	bool isPassengerPicked;
	GameObject vfxObj;
	GameObject bgmObj;
	/// <summary>
	/// One-based: Vehicles[vehid - 1] is spawned and vehColor[vehid - 1] picks its colour, so it
	/// must be at least 1.
	/// </summary>
	public int vehid = 1;
	bool isPC;
	public bool isCharAvailable = true;
	public static bool isVehicleReady = false;
	/// <summary>
	/// False for the first 3 seconds after Start, which keeps auto-reset from acting at spawn.
	/// </summary>
	bool isResetAllowed;

	/// <summary>
	/// One point per health bar. LevelCleared turns what is left into one to three stars.
	/// </summary>
	int vehHealth = 3;

	void Start () {

		PanelControls.SetActive (false);

		// The spawned instance is not kept here. AssignCam later finds it by tag.
		Instantiate (Vehicles [vehid - 1], initRef.transform.position, initRef.transform.rotation);
		StartCoroutine (AssignCam ());
		isVehicleReady = false;

		controlMode = PlayerPrefs.GetInt (GameData.PREFS_GAME_CONTROL, GameData.CTRL_TILT);

		//Misc
		int mState = PlayerPrefs.GetInt (GameData.PREFS_MUSIC_STATE, 1);
		// Any music-state pref other than 1 silences the scene by disabling every AudioListener
		// found.
		if (mState != 1) {
			AudioListener[] aud = FindObjectsOfType<AudioListener>();
			foreach(AudioListener aa in aud){
				aa.enabled = false;
			}
		} else {
			AudioListener[] aud = FindObjectsOfType<AudioListener>();
			foreach(AudioListener aa in aud){
				aa.enabled = true;
			}
		}

		// Either lookup may find nothing. The horn, button, intro and scream sounds are played
		// only when the matching tagged object exists.
		vfxObj = GameObject.FindGameObjectWithTag ("vfx");
		bgmObj = GameObject.FindGameObjectWithTag ("bgm");


		SecondCam.SetActive (false);

		levelName.text = MadLevelManager.MadLevel.currentLevelName.ToString ();
		resetTime = 0;
		Passenger = GameObject.FindGameObjectWithTag ("passenger");
		lastResetPos = initRef.transform.position;
		lastResetRot = initRef.transform.rotation;
		// Places the camera 10 units up and 10 along world z from the start point.
		Cam.transform.position = initRef.transform.position+new Vector3(0,10,10);
		passengerInitPos = Passenger.transform.position;
		passengerInitRot = Passenger.transform.rotation;
		labelMsg.text = string.Empty;

		// A tutorial flag of 0 shows the pickup hint for 5 seconds. PassengerAutoEntrySequence
		// sets the flag to 1.
		int isOver = PlayerPrefs.GetInt ("PREFS_TUTO_OVER", 0);
		if (isOver == 0) {
			ShowDispMsg ("Pick up the Waiting Passenger!", 5);
		}
		isResetAllowed = false;
		StartCoroutine (DelayAndAllow());

	}

	IEnumerator DelayAndAllow(){
		yield return new WaitForSeconds (3);
		isResetAllowed = true;
	}

	void Update(){

		// AutoReset uses playerVeh, and it runs only while the ready flag is true, which AssignCam
		// sets after playerVeh is assigned.
		if(RCCCarControllerV2.isReady)
			AutoReset();

		if (playerVeh && Input.GetKeyDown (KeyCode.H)) {
			if(vfxObj)
			VFXManager.instance.PlayHorn();
			PlayAnim ("Horn");
		}

		if (playerVeh && Input.GetKeyDown (KeyCode.C)) {
			if(vfxObj)
				VFXManager.instance.PlayButton();
			ChangeCam ();
		}
	}
	
	IEnumerator AssignCam(){
		
		// Until this wait ends, playerVeh stays null and the ready flags stay unset.
		yield return new WaitForSeconds (1.5f);
		
		playerVeh = GameObject.FindGameObjectWithTag ("Player").transform;
		
		Cam.GetComponent<RCCCarCamera> ().playerCar = playerVeh;

		// Mode 1 turns all mobile input off and leaves PanelControls hidden. The other three modes
		// show the panel and steer with touch buttons, the accelerometer or the steering wheel.
		if (controlMode == 1) {
			playerVeh.GetComponent<RCCCarControllerV2> ().mobileController = false;
			playerVeh.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;
			playerVeh.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
		} else if (controlMode == GameData.CTRL_TOUCH) {
			PanelControls.SetActive (true);
			playerVeh.GetComponent<RCCCarControllerV2> ().mobileController =true;
			playerVeh.GetComponent<RCCCarControllerV2> ()._mobileControllerType = RCCCarControllerV2.MobileGUIType.NGUIController;
			playerVeh.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;
			playerVeh.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
			
		} else if (controlMode == GameData.CTRL_TILT) {
			PanelControls.SetActive (true);
			playerVeh.GetComponent<RCCCarControllerV2> ().mobileController =true;
			playerVeh.GetComponent<RCCCarControllerV2> ()._mobileControllerType = RCCCarControllerV2.MobileGUIType.NGUIController;
			playerVeh.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = true;
			playerVeh.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
		} else if (controlMode == 4) {
			PanelControls.SetActive (true);
			playerVeh.GetComponent<RCCCarControllerV2> ().mobileController = true;
			playerVeh.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;
			playerVeh.GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;
		}

		if (isCharAvailable) {
			playerVeh.GetComponent<MyVehicleProp>().playerChar.GetComponent<Animation>().CrossFade("Idle");
		}

		// Stored colour ids are one-based. A stored 2 selects vehTextures[1].
		int[] vehColor = (PlayerPrefsX.GetIntArray(GameData.PREFS_VEH_COLOR));
		int currentColorId = vehColor [vehid-1];
		playerVeh.GetComponent<MyVehicleProp> ().vehMaterial.mainTexture = playerVeh.GetComponent<MyVehicleProp> ().vehTextures [currentColorId - 1];

		// Set last, so driving and auto-reset start only once the controller and texture are
		// configured.
		isVehicleReady = true; 
		RCCCarControllerV2.isReady = true;
		healthbars [0].SetActive (true);
		healthbars [1].SetActive (true);
		healthbars [2].SetActive (true);

	}

	public void ResetLevel(){

		// Health, bars, checkpoint, camera and passenger go back to their Start values, and
		// DelayAndPos moves the vehicle.
		labelMsg.text = string.Empty;
		isPassengerPicked = false;
		Time.timeScale = 1;
		vehHealth = 3;
		healthbars [0].SetActive (true);
		healthbars [1].SetActive (true);
		healthbars [2].SetActive (true);
		lastResetPos = initRef.transform.position;
		lastResetRot = initRef.transform.rotation;
		StartCoroutine (DelayAndPos ());
		// Detaching before placing puts the passenger at its world start point rather than
		// following the vehicle seat.
		Passenger.transform.parent = null;
		Passenger.transform.position = passengerInitPos;
		Passenger.transform.rotation = passengerInitRot;
		Passenger.GetComponent<Animation>().CrossFade("StopAuto");
		Passenger.GetComponent<AutoPassenger>().ShowGlow();
		Cam.transform.position = initRef.transform.position+new Vector3(0,10,10);
	}

	IEnumerator DelayAndPos(){
		// The body stays kinematic for a one-second hold after the teleport, so physics does not
		// move it, and then isReady returns control.
		playerVeh.GetComponent<Rigidbody> ().isKinematic = true;
		playerVeh.transform.position = initRef.transform.position;
		playerVeh.transform.rotation = initRef.transform.rotation;
		yield return new WaitForSeconds (1);
		playerVeh.GetComponent<Rigidbody> ().isKinematic = false;
		RCCCarControllerV2.isReady = true;
	}

	public void LevelCleared(){
		RCCCarControllerV2.isReady = false;

		MadLevelManager.MadLevelProfile.SetCompleted (MadLevelManager.MadLevel.currentLevelName, true);

		// Stars follow remaining health: 3 gives three stars, 2 gives two and 1 gives one. Health
		// of 0 or below sets no stars.
		if (vehHealth > 2) {
			MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_1",true);
			MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_2",true);
			MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_3",true);
			stars[0].SetActive(true);
			stars[1].SetActive(true);
			stars[2].SetActive(true);
		} else if (vehHealth == 2) {
			MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_1",true);
			MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_2",true);
			MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_3",false);
			stars[0].SetActive(true);
			stars[1].SetActive(true);
			stars[2].SetActive(false);
		} else if (vehHealth == 1) {
			MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_1",true);
			MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_2",false);
			MadLevelManager.MadLevelProfile.SetLevelBoolean (MadLevelManager.MadLevel.currentLevelName, "star_3",false);
			stars[0].SetActive(true);
			stars[1].SetActive(false);
			stars[2].SetActive(false);
		}

		PanelGame.SetActive (false);
		PanelLevelCleared.SetActive (true);

		if(!isPC)
			AdManagerScript.instance.ShowChartboostAd();

		if(bgmObj)
			BGMManager.instance.PlayGameIntroOnce ();
	} 
	
	public void LevelFailed(){
		RCCCarControllerV2.isReady = false;
		PanelGame.SetActive (false);
		PanelLevelFailed.SetActive (true);

		if(!isPC)
			AdManagerScript.instance.ShowChartboostAd();
	}

	public void VehicleHit(bool accident){

		// An accident empties health at once. Otherwise a hit at speed 50 or less costs 1 point
		// and a faster hit costs 2, so two fast hits from 3 leave -1.
		if (accident) {
			vehHealth = 0;
		} else {
			if (playerVeh.GetComponent<RCCCarControllerV2> ().speed <= 50)
				vehHealth--;
			else
				vehHealth = vehHealth - 2;
		}

		// The bars below still update after LevelFailed, and any value at or below zero hides all
		// three.
		if (vehHealth <= 0)
			LevelFailed ();

		if (bgmObj && isPassengerPicked)
			BGMManager.instance.PlayLadyScream ();

		// Bars empty from index 0 upward, so healthbars[2] is the last to go.
		if (vehHealth == 3) {
			healthbars [0].SetActive (true);
			healthbars [1].SetActive (true);
			healthbars [2].SetActive (true);
		} else if (vehHealth == 2) {
			healthbars [0].SetActive (false);
			healthbars [1].SetActive (true);
			healthbars [2].SetActive (true);
		} else if (vehHealth == 1) {
			healthbars [0].SetActive (false);
			healthbars [1].SetActive (false);
			healthbars [2].SetActive (true);
		} else {
			healthbars [0].SetActive (false);
			healthbars [1].SetActive (false);
			healthbars [2].SetActive (false);
		}
	}

	public void PlayAnim(string anim){
		playerVeh.GetComponent<MyVehicleProp>().playerChar.GetComponent<Animation>().CrossFade(anim);
	}

	/// <summary>
	/// Freezes the vehicle and driving, swaps the game cameras for the vehicle's passenger camera
	/// and stands the passenger at refStandPos. PassengerAutoEntrySequence undoes this after 4
	/// seconds.
	/// </summary>
	public void PassengerEntry(GameObject obj){
		playerVeh.GetComponent<Rigidbody>().isKinematic = true;
		RCCCarControllerV2.isReady = false;
		Passenger.GetComponent<AutoPassenger>().HideGlow ();
		PanelGame.SetActive (false);
		Cam.SetActive (false);
		SecondCam.SetActive (false);
		Passenger.transform.parent = playerVeh.GetComponent<MyVehicleProp>().refStandPos.transform;
		Passenger.transform.position = playerVeh.GetComponent<MyVehicleProp>().refStandPos.transform.position;
		Passenger.transform.rotation = playerVeh.GetComponent<MyVehicleProp>().refStandPos.transform.rotation;
		playerVeh.GetComponent<MyVehicleProp> ().PassengerCam.SetActive (true);
		StartCoroutine (PassengerAutoEntrySequence(obj));
	}

	public void SetLastResetPoint(Vector3 pos, Quaternion rot){
		lastResetPos = pos;
		lastResetRot = rot;
	}

	public void AutoReset () {
		// The timer grows only while reset is allowed, speed is under 5 and the passenger camera
		// is off. Staying still for just over 5 seconds starts one reset and zeroes the timer.
		if (isResetAllowed && playerVeh.GetComponent<RCCCarControllerV2> ().speed < 5 &&!playerVeh.GetComponent<MyVehicleProp> ().PassengerCam.activeSelf) {
			resetTime += Time.deltaTime;
			if(resetTime > 5){
				StartCoroutine(ResetVehToPrevPos());
				resetTime = 0;
			}
		}else{
			resetTime = 0;
		}
	}

	IEnumerator ResetVehToPrevPos(){
		// Clearing isReady also stops AutoReset counting during the one-second kinematic hold at
		// the checkpoint.
		RCCCarControllerV2.isReady = false;
		playerVeh.GetComponent<Rigidbody> ().isKinematic = true;
		playerVeh.transform.position = lastResetPos;
		playerVeh.transform.rotation = lastResetRot;
		yield return new WaitForSeconds (1);
		playerVeh.GetComponent<Rigidbody> ().isKinematic = false;
		RCCCarControllerV2.isReady = true;
	}

	public bool IsPassengerPickedByAuto(){
		return isPassengerPicked;
	}

	public void ShowDispMsg(string msg, float time){
		StartCoroutine (DispMsg (msg, time));
	}

	/// <summary>
	/// Each call clears the label after its own delay, so an earlier call's timer can blank a later
	/// message.
	/// </summary>
	IEnumerator DispMsg(string msg, float time){
		labelMsg.text = msg;
		yield return new WaitForSeconds (time);
		labelMsg.text = string.Empty;
	}

	/// <summary>
	/// obj receives the animations, while Passenger is the object re-parented to refSitPos. Only
	/// position, not rotation, is set here.
	/// </summary>
	IEnumerator PassengerAutoEntrySequence(GameObject obj){
		obj.GetComponent<Animation>().CrossFade("GetInAuto");
		yield return new WaitForSeconds (4f);
		obj.GetComponent<Animation>().CrossFade("InAuto");
		RCCCarControllerV2.isReady = true;
		playerVeh.GetComponent<Rigidbody>().isKinematic = false;
		playerVeh.GetComponent<MyVehicleProp> ().PassengerCam.SetActive (false);
		PanelGame.SetActive (true);
		Cam.SetActive (true);
		isPassengerPicked = true;
		Passenger.transform.parent = playerVeh.GetComponent<MyVehicleProp>().refSitPos.transform;
		Passenger.transform.position = playerVeh.GetComponent<MyVehicleProp>().refSitPos.transform.position;

		// On the first pickup this shows the drop-off hint and sets the flag, so Start skips its
		// hint in later runs.
		int isFirstTime = PlayerPrefs.GetInt("PREFS_TUTO_OVER",0);
		if (isFirstTime == 0) {
			ShowDispMsg ("Find the destination and drop the passenger!", 4);
			PlayerPrefs.SetInt("PREFS_TUTO_OVER",1);
		}
	}

	public void ChangeCam(){
		
		// Cycles through camViews. With 3 views, presses give 1, 2, then 0, the main camera, so
		// camViews[0] is never used for SecondCam.
		camId += 1;
		
		if(camId> playerVeh.GetComponent<MyVehicleProp> ().camViews.Length - 1){
			camId = 0;
		}
		
		if(camId == 0){
			Cam.SetActive(true);
			SecondCam.SetActive(false);
		}else{
			Cam.SetActive(false);
			SecondCam.SetActive(true);
			// Parenting SecondCam to the view makes it move with the vehicle.
			SecondCam.transform.parent = playerVeh.GetComponent<MyVehicleProp> ().camViews[camId].transform;
			SecondCam.transform.position =playerVeh.GetComponent<MyVehicleProp> ().camViews[camId].transform.position;
			SecondCam.transform.rotation = playerVeh.GetComponent<MyVehicleProp> ().camViews[camId].transform.rotation;
		}
	}
}
