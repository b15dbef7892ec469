/*
 * Declares a component that holds one private boolean field and no methods.
 */
using UnityEngine;

public class ShowAd : MonoBehaviour
{
	bool isPC;
}
