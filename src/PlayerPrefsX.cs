using System;
using UnityEngine;

/// <summary>
/// Int arrays kept in PlayerPrefs as one comma-separated string per key.
/// </summary>
public class PlayerPrefsX {

	public static bool SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
		return true;
	}

	/// <summary>
	/// A key never set gives an empty array.
	/// </summary>
	public static int[] GetIntArray(string key)
	{
		string saved = PlayerPrefs.GetString(key);
		if (saved.Length == 0)
			return new int[0];
		return Array.ConvertAll(saved.Split(','), int.Parse);
	}
}
