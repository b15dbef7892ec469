// Stand-in for Mad Level Manager: loads levels by name and keeps level progress in PlayerPrefs.
using UnityEngine;

namespace MadLevelManager
{
	public static class MadLevel
	{
		public static string currentLevelName { get { return Runtime.scene; } }

		public static void LoadLevelByName (string levelName)
		{
			Runtime.LoadScene (levelName);
		}
	}

	public static class MadLevelProfile
	{
		public static void SetCompleted (string levelName, bool completed)
		{
			SetLevelBoolean (levelName, "completed", completed);
		}

		public static void SetLevelBoolean (string levelName, string property, bool value)
		{
			PlayerPrefs.SetInt (levelName + "_" + property, value ? 1 : 0);
		}
	}
}
