/*
 * Draws one menu button that logs an unlocked-achievement app event with a description parameter,
 * sets the menu status, and writes a log line built from the current app id.
 */
namespace Facebook.Unity.Example
{
    using System.Collections.Generic;
    using UnityEngine;

    internal class AppEvents : MenuBase
    {
        protected override void GetGui()
        {
            if (Button("Log FB App Event"))
            {
                this.Status = "Logged FB.AppEvent";
                FB.LogAppEvent(
                    AppEventName.UnlockedAchievement,
                    parameters: new Dictionary<string, object>() { { AppEventParameterName.Description, "Clicked 'Log AppEvent' button" } });

                LogView.AddLog("You may see results showing up at https://www.facebook.com/analytics/" + FB.AppId);
            }
        }
    }
}
