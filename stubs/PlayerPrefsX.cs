// Stand-in for the PlayerPrefsX helper (bools and int arrays on top of PlayerPrefs), written from
// its callers. A bool is an int 0/1 under the same key, so PlayerPrefs.HasKey sees it; an int array
// is its numbers joined by commas.
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetBool(string name, bool value) { PlayerPrefs.SetInt(name, value ? 1 : 0); }
	public static bool GetBool(string name) { return PlayerPrefs.GetInt(name) == 1; }
	public static bool GetBool(string name, bool defaultValue) { return PlayerPrefs.HasKey(name) ? GetBool(name) : defaultValue; }

	public static void SetIntArray(string key, int[] array) { PlayerPrefs.SetString(key, string.Join(",", array)); }
	public static int[] GetIntArray(string key)
	{
		string s = PlayerPrefs.GetString(key);
		return s == "" ? new int[0] : s.Split(',').Select(int.Parse).ToArray();
	}
}
