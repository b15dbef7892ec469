/*
 * Shows one vehicle at a time in a garage scene and lets the player step through vehicles and
 * paint textures. Each shown vehicle is a fresh copy of a PlayerVehicles prefab, placed at
 * vehInitPos/vehInitRot. On the very first run, Start seeds the saved per-vehicle arrays (unlock
 * status, speed, handling, brake, colour) from the prefabs, then loads the last selected vehicle.
 * Vehicle and colour ids are 1-based and index arrays as id - 1, and next/previous steps wrap
 * around at either end. LoadCurrentVehSpecs restores each vehicle's saved colour, and the colour
 * methods write the chosen colour back.
 */
using UnityEngine;

public class GarageManager : MonoBehaviour {
    public GameObject[] PlayerVehicles;
    /// <summary>
    /// 1-based id of the vehicle on display; PlayerVehicles is indexed with currentVehId - 1.
    /// </summary>
    int currentVehId;
    public bool isColorChangeable;
    public Transform[] camPos;
    public static Vector3 camInitPos = new Vector3(-4.19f,1.02f, 6.91f);
    public static Vector3 camInitRot = new Vector3(0,153,0);
    GameObject playerVeh;
    MyVehicleProp curVehProp;
    public Vector3 vehInitPos;
    public Quaternion vehInitRot;

    /// <summary>
    /// 1-based index into the current vehicle's vehTextures; when isColorChangeable it is replaced
    /// by the saved value each time a vehicle loads.
    /// </summary>
    int currentColorId = 1;
    public bool isCharAvailable;
    /// <summary>
    /// Only its presence matters: Start shows an ad when an object tagged "ads" exists.
    /// </summary>
    GameObject adObj;

    // Use this for initialization
    void Start()
    {
        adObj = GameObject.FindGameObjectWithTag("ads");
        // The flag defaults to 0, so seeding runs once and is then marked done. It must come
        // before LoadLastSelectedVeh, which reads the saved colour array.
        int firstTry = PlayerPrefs.GetInt(GameData.PREFS_IS_GARAGE_DONE, 0);
        if (firstTry == 0)
        {
            LoadVehData();
            PlayerPrefs.SetInt(GameData.PREFS_IS_GARAGE_DONE, 1);
        }

        LoadLastSelectedVeh();

        if (adObj)
        {
            AdManagerScript.instance.ShowChartboostAd();
        }
    }


    void LoadLastSelectedVeh()
    {
        // Defaults to 1, the first prefab; the saved id must lie in 1..PlayerVehicles.Length to
        // index the array.
        int curSelVehId = PlayerPrefs.GetInt(GameData.PREFS_CUR_SEL_VEH, 1);
        playerVeh = Instantiate(PlayerVehicles[curSelVehId - 1]); //instantiate player vehicle
        playerVeh.transform.position = vehInitPos;
        playerVeh.transform.rotation = vehInitRot;

        currentVehId = curSelVehId;
        LoadCurrentVehSpecs(currentVehId);
        // Relies on curVehProp, which LoadCurrentVehSpecs set just above for the new instance.
        if (isCharAvailable)
        {
            curVehProp.playerChar.GetComponent<Animation>().CrossFade("Style1");
        }
    }

    void LoadNextVeh()
    {
        // Wraps forward: with 3 vehicles, id 3 becomes 1, otherwise the id goes up by one.
        if (currentVehId < PlayerVehicles.Length)
        {
            currentVehId++;
        }
        else
        {
            currentVehId = 1;
        }
        // The old copy is destroyed first so that only one vehicle stands at the display point.
        if (playerVeh != null)
        {
            Destroy(playerVeh);
        }
        playerVeh = Instantiate(PlayerVehicles[currentVehId - 1]); //instantiate player vehicle
        playerVeh.transform.position = vehInitPos;
        playerVeh.transform.rotation = vehInitRot;
        LoadCurrentVehSpecs(currentVehId);
        if (isCharAvailable)
        {
            curVehProp.playerChar.GetComponent<Animation>().CrossFade("Style1");
        }
    }

    void LoadPrevVeh()
    {
        // Wraps backward: with 3 vehicles, id 1 becomes 3.
        if (currentVehId > 1)
        {
            currentVehId--;
        }
        else
        {
            currentVehId = PlayerVehicles.Length;
        }
        if (playerVeh != null)
        {
            Destroy(playerVeh);
        }
        playerVeh = Instantiate(PlayerVehicles[currentVehId - 1]); //instantiate player vehicle
        playerVeh.transform.position = vehInitPos;
        playerVeh.transform.rotation = vehInitRot;
        LoadCurrentVehSpecs(currentVehId);
        if (isCharAvailable)
        {
            curVehProp.playerChar.GetComponent<Animation>().CrossFade("Style1");
        }
    }


    /// <summary>
    /// Cycles through 1..vehTextures.Length; with 4 textures, 4 becomes 1. The texture is swapped
    /// only when isColorChangeable, but the saved id is updated either way.
    /// </summary>
    public void ApplyNextColor()
    {
        if (currentColorId < curVehProp.vehTextures.Length)
        {
            currentColorId++;
        }
        else
        {
            currentColorId = 1;
        }
        if (isColorChangeable)
        {
            curVehProp.vehMaterial.mainTexture = curVehProp.vehTextures[currentColorId - 1];
        }
        // Updates the shown vehicle's entry in the saved colour array; the others keep theirs.
        int[] allColors = PlayerPrefsX.GetIntArray(GameData.PREFS_VEH_COLOR);
        allColors[currentVehId - 1] = currentColorId;
        PlayerPrefsX.SetIntArray(GameData.PREFS_VEH_COLOR, allColors);
    }
    /// <summary>
    /// Mirror of ApplyNextColor: at id 1 it wraps to the last texture.
    /// </summary>
    public void ApplyPrevColor()
    {
        if (currentColorId > 1)
        {
            currentColorId--;
        }
        else
        {
            currentColorId = curVehProp.vehTextures.Length;
        }
        if (isColorChangeable)
        {
            curVehProp.vehMaterial.mainTexture = curVehProp.vehTextures[currentColorId - 1];
        }
        int[] allColors = PlayerPrefsX.GetIntArray(GameData.PREFS_VEH_COLOR);
        allColors[currentVehId - 1] = currentColorId;
        PlayerPrefsX.SetIntArray(GameData.PREFS_VEH_COLOR, allColors);
    }
  
    /// <summary>
    /// Caches the new instance's MyVehicleProp and disables its car controller. The rigidbody is
    /// made kinematic, so the display vehicle is neither driven nor moved by physics.
    /// </summary>
    void LoadCurrentVehSpecs(int vehId)
    {
        curVehProp = playerVeh.GetComponent<MyVehicleProp>();
        playerVeh.GetComponent<RCCCarControllerV2>().enabled = false;
        playerVeh.GetComponent<Rigidbody>().isKinematic = true;

        bool[] unlockedvehs = PlayerPrefsX.GetBoolArray(GameData.PREFS_VEH_UNLOCKEDSTATUS);
        float[] vehSpeeds = PlayerPrefsX.GetFloatArray(GameData.PREFS_VEH_SPEED);
        float[] vehHandlings = PlayerPrefsX.GetFloatArray(GameData.PREFS_VEH_HANDLING);
        float[] vehBrakes = PlayerPrefsX.GetFloatArray(GameData.PREFS_VEH_BRAKE);


        int[] vehColors = PlayerPrefsX.GetIntArray(GameData.PREFS_VEH_COLOR);

        // vehId is 1-based, so vehicle 2 takes its colour from vehColors[1].
        if (isColorChangeable)
        {
            currentColorId = vehColors[vehId - 1];
            curVehProp.vehMaterial.mainTexture = curVehProp.vehTextures[currentColorId - 1];
        }
    }
    void UpdatePower(string pow)
    {
        print(pow);
        
    }
    /// <summary>
    /// Builds one entry per prefab, in PlayerVehicles order, so that saved index i belongs to
    /// vehicle id i + 1.
    /// </summary>
    void LoadVehData()
    {
        //vehStatus
        bool[] vehStatus = new bool[PlayerVehicles.Length];
        // Only the first vehicle starts unlocked.
        vehStatus[0] = true;
        for (int i = 1; i < PlayerVehicles.Length; i++)
        {
            vehStatus[i] = false;
        }
        PlayerPrefsX.SetBoolArray(GameData.PREFS_VEH_UNLOCKEDSTATUS, vehStatus);

        //vehSpeed
        float[] vehSpeed = new float[PlayerVehicles.Length];

        for (int i = 0; i < PlayerVehicles.Length; i++)
        {
            vehSpeed[i] = PlayerVehicles[i].GetComponent<MyVehicleProp>().maxSpeed;
        }
        PlayerPrefsX.SetFloatArray(GameData.PREFS_VEH_SPEED, vehSpeed);

        //vehHandling
        float[] vehHandling = new float[PlayerVehicles.Length];

        for (int i = 0; i < PlayerVehicles.Length; i++)
        {
            vehHandling[i] = PlayerVehicles[i].GetComponent<MyVehicleProp>().handling;
        }
        PlayerPrefsX.SetFloatArray(GameData.PREFS_VEH_HANDLING, vehHandling);

        //vehBrake
        float[] vehBrake = new float[PlayerVehicles.Length];

        for (int i = 0; i < PlayerVehicles.Length; i++)
        {
            vehBrake[i] = PlayerVehicles[i].GetComponent<MyVehicleProp>().brake;
        }
        PlayerPrefsX.SetFloatArray(GameData.PREFS_VEH_BRAKE, vehBrake);


        //mycolors
        int[] vehColors = new int[PlayerVehicles.Length];
        for (int i = 0; i < PlayerVehicles.Length; i++)
        {
            // The seeded colour comes from the prefab's colorId, which later readers use as a
            // 1-based texture index.
            vehColors[i] = PlayerVehicles[i].GetComponent<MyVehicleProp>().colorId;
        }
        PlayerPrefsX.SetIntArray(GameData.PREFS_VEH_COLOR, vehColors);
    }
}
