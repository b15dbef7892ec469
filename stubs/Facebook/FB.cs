// Stand-in for the Facebook SDK (Facebook.Unity) and its example menus: Init succeeds and calls
// back, each call is printed, and an app link answer carries no link.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate ();

	public delegate void HideUnityDelegate (bool isUnityShown);

	public delegate void FacebookDelegate<T> (T result) where T : IResult;

	public interface IResult
	{
		string RawResult { get; }
	}

	public interface IAppLinkResult : IResult
	{
		string Url { get; }
	}

	class AppLinkResult : IAppLinkResult
	{
		public string RawResult { get { return "{}"; } }

		public string Url { get { return ""; } }
	}

	public static class AppEventName
	{
		public const string UnlockedAchievement = "UnlockedAchievement";
	}

	public static class AppEventParameterName
	{
		public const string Description = "Description";
	}

	public static class FB
	{
		public static string AppId = "";

		public static bool IsInitialized { get; private set; }

		public static void Init (InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
		{
			Runtime.Print ("Facebook: Init");
			IsInitialized = true;
			onInitComplete ();
		}

		public static void ActivateApp ()
		{
			Runtime.Print ("Facebook: ActivateApp");
		}

		public static void LogAppEvent (string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
		{
			Runtime.Print ("Facebook: LogAppEvent " + logEvent + string.Concat (parameters.Select (p => " " + p.Key + "=" + p.Value)));
		}

		public static void GetAppLink (FacebookDelegate<IAppLinkResult> callback)
		{
			Runtime.Print ("Facebook: GetAppLink");
			callback (new AppLinkResult ());
		}

		public static class Mobile
		{
			public static void FetchDeferredAppLinkData (FacebookDelegate<IAppLinkResult> callback)
			{
				Runtime.Print ("Facebook: FetchDeferredAppLinkData");
				callback (new AppLinkResult ());
			}
		}
	}
}

namespace Facebook.Unity.Example
{
	public static class Constants
	{
		// The host stands in for the phone.
		public const bool IsMobile = true;
	}

	public static class LogView
	{
		public static void AddLog (string log)
		{
			Runtime.Print ("log: " + log);
		}
	}

	/// <summary>
	/// A menu of on-screen buttons; a button reads as pressed while the host presses its label.
	/// </summary>
	public abstract class MenuBase : MonoBehaviour
	{
		string mStatus;

		protected string Status {
			get { return mStatus; }
			set {
				mStatus = value;
				Runtime.Print ("status: " + value);
			}
		}

		protected abstract void GetGui ();

		protected bool Button (string label)
		{
			return Runtime.gui == label;
		}

		protected void HandleResult (IResult result)
		{
			Status = "Result: " + result.RawResult;
			LogView.AddLog (result.RawResult);
		}

		void OnGUI ()
		{
			GetGui ();
		}
	}
}
