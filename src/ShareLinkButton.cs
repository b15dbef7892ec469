/*
 * Builds an Android send intent with a plain-text subject and body and starts it from the current
 * Unity activity, so the system can pass the text to an app that accepts it. It relies on the Java
 * bridge, so it only works on Android.
 */
using UnityEngine;

public class ShareLinkButton : MonoBehaviour
{
	
	string subject = "Tuk Tuk Hill Climbing 3D";
	string body = "Enjoy the most realistic Tuk Tuk Hill Climbing Simulation. Play Store Link:\n\n https://play.google.com/store/apps/details?id=com.valravel.tuktukhillclimbing";
	
	void OnClick ()
	{
		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		// Call<AndroidJavaObject> matches the Intent setters, which return the Intent itself; the
		// returned objects are not used.
		intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), body);
		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		currentActivity.Call ("startActivity", intentObject);
	}
}
