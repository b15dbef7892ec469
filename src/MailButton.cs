/*
 * Opens a feedback email draft through the platform URL handler when clicked.
 */
using UnityEngine;

public class MailButton : MonoBehaviour
{
	void OnClick ()
	{
		Application.OpenURL ("mailto:feedback@studio-mail.example?subject=Feedback&body=");	
	}
}
