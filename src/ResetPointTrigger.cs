/*
 * When an object tagged "Player" enters this trigger, it passes this object's position and
 * rotation to the car manager on the "logic" object as the last reset point.
 */
using UnityEngine;

public class ResetPointTrigger : MonoBehaviour {
    GameObject logicController;
    bool isCollisionAllowed = true;

    void Start () {
        logicController = GameObject.FindGameObjectWithTag("logic");
    }

    void OnTriggerEnter(Collider col){
        if (col.CompareTag("Player"))
        {
           logicController.GetComponent<GarredexRCC4WCarManager>().SetLastResetPoint(transform.position, transform.rotation);
        }
    }
}
