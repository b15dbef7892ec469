// Stand-in for Unity's UnityEngine: input, time, screen, application, logging, random numbers,
// saved preferences (kept in memory for the run), coroutine waits and the Android bridge.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape, H, C
	}

	public static class Input
	{
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode> ();

		/// <summary>
		/// Both key reads use one set that each frame clears, so GetKey is true only in the frame a
		/// key is typed, unlike Unity, where GetKey stays true for as long as the key is held.
		/// </summary>
		public static bool GetKey (KeyCode key)
		{
			return keys.Contains (key);
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return keys.Contains (key);
		}
	}

	public static class Time
	{
		internal static float time, scale = 1;

		public static float deltaTime { get; internal set; }

		public static float timeScale {
			get { return scale; }
			set {
				if (scale != value) {
					Runtime.Print ("time scale " + value);
				}
				scale = value;
			}
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class Application
	{
		public static int targetFrameRate;

		public static void OpenURL (string url)
		{
			Runtime.Print ("open URL " + url);
		}

		public static void Quit ()
		{
			Runtime.Print ("application quits");
			Runtime.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Runtime.Print (message.ToString ());
		}

		public static void LogWarning (object message)
		{
			Runtime.Print ("warning: " + message);
		}
	}

	public static class Random
	{
		internal static System.Random numbers = new System.Random ();

		/// <summary>
		/// From min up to, not including, max.
		/// </summary>
		public static int Range (int min, int max)
		{
			return numbers.Next (min, max);
		}
	}

	public static class PlayerPrefs
	{
		internal static SortedDictionary<string, object> saved = new SortedDictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			object v;
			return saved.TryGetValue (key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			saved [key] = value;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			object v;
			return saved.TryGetValue (key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			saved [key] = value;
		}

		public static void DeleteAll ()
		{
			saved.Clear ();
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}

	/// <summary>
	/// The Android bridge: each call is printed; a static field reads as its own name.
	/// </summary>
	public class AndroidJavaObject
	{
		protected string className;

		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
		}

		public T GetStatic<T> (string field)
		{
			string name = className + "." + field;
			return (T)(typeof(T) == typeof(string) ? (object)name : new AndroidJavaObject (name));
		}

		/// <summary>
		/// Prints the call and returns this object cast to T, unlike Unity, which returns the Java
		/// method's result.
		/// </summary>
		public T Call<T> (string method, params object[] args)
		{
			Call (method, args);
			return (T)(object)this;
		}

		public void Call (string method, params object[] args)
		{
			Runtime.Print ("Android: " + className + "." + method + "(" + string.Join (", ", args.Select (a => a.ToString ())) + ")");
		}

		public override string ToString ()
		{
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}
}
