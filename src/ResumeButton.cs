/*
 * On click, sets time scale back to 1, shows the game panel and hides the pause panel. If the
 * saved music state is on (default 1), every AudioListener is enabled again.
 */
using UnityEngine;

public class ResumeButton : MonoBehaviour {
    public GameObject PanelPause;
    public GameObject PanelGame;

    void OnClick () {
        Time.timeScale = 1;
        PanelGame.SetActive(true);
        PanelPause.SetActive(false);

        int myMus = PlayerPrefs.GetInt(GameData.PREFS_MUSIC_STATE, 1);
        if(myMus == 1)
        {
            AudioListener[] myALs = FindObjectsOfType<AudioListener>();
            foreach(var al in myALs)
            {
                al.enabled = true;
            }
        }
    }
}
