// Stand-in for PlayerPrefsX: int, float and bool arrays kept in PlayerPrefs as comma-separated
// strings; a missing key reads as an empty array.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetIntArray (string key, int[] values)
	{
		Set (key, values);
	}

	public static int[] GetIntArray (string key)
	{
		return Get<int> (key);
	}

	public static void SetFloatArray (string key, float[] values)
	{
		Set (key, values);
	}

	public static float[] GetFloatArray (string key)
	{
		return Get<float> (key);
	}

	public static void SetBoolArray (string key, bool[] values)
	{
		Set (key, values);
	}

	public static bool[] GetBoolArray (string key)
	{
		return Get<bool> (key);
	}

	static void Set<T> (string key, T[] values)
	{
		PlayerPrefs.SetString (key, string.Join (",", values.Select (v => Convert.ToString (v, CultureInfo.InvariantCulture))));
	}

	static T[] Get<T> (string key)
	{
		string text = PlayerPrefs.GetString (key);
		return text == "" ? new T[0] : text.Split (',').Select (v => (T)Convert.ChangeType (v, typeof(T), CultureInfo.InvariantCulture)).ToArray ();
	}
}
