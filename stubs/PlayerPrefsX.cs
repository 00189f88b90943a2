// Replacement for the PlayerPrefsX helper, written for this project: int arrays kept in PlayerPrefs
// as comma-separated text.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
	// null when nothing is stored under the key.
	public static int[] GetIntArray(string key)
	{
		if (!PlayerPrefs.HasKey(key)) return null;
		string text = PlayerPrefs.GetString(key);
		return text == "" ? new int[0] : Array.ConvertAll(text.Split(','), int.Parse);
	}

	public static void SetIntArray(string key, int[] values) { PlayerPrefs.SetString(key, string.Join(",", values)); }
}
