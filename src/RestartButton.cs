/*
 * On click, sets time scale back to 1 and reloads the current level by name, so play starts over
 * at normal speed.
 */
using UnityEngine;

public class RestartButton : MonoBehaviour {
    public GameObject PanelGame;
    public GameObject PanelPause;
    GameObject logicController;

    void Start () {
        logicController = GameObject.FindGameObjectWithTag("logic");
    }
    void OnClick () {
        Time.timeScale = 1;
        MadLevelManager.MadLevel.LoadLevelByName(MadLevelManager.MadLevel.currentLevelName);
    }
}
