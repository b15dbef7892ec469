/*
 * Plays a traffic horn once, the first time the "Player" object comes within 12 units of this
 * object. It plays only if an object tagged "bgm" exists.
 */
using UnityEngine;
using System.Collections;

public class SoundHorn : MonoBehaviour {
    GameObject playerVeh;
    bool isPlayerFound;
    bool isPlayedOnce;
    GameObject bgmObj;

    void Start () {
        bgmObj = GameObject.FindGameObjectWithTag("bgm");  
        StartCoroutine(DelayAndFind());
        isPlayerFound = false;
        isPlayedOnce = false;
    }

    IEnumerator DelayAndFind(){
        // Update skips the distance check until this delay ends and the player has been looked up.
        yield return new WaitForSeconds(4);
        playerVeh = GameObject.FindGameObjectWithTag("Player");
        isPlayerFound = true;
    }

    void Update () {
        if(isPlayerFound && Vector3.Distance(transform.position, playerVeh.transform.position) < 12 && !isPlayedOnce && bgmObj)
        {
            BGMManager.instance.PlayTrafficHorn();
            isPlayedOnce = true;
        }
    }
}
