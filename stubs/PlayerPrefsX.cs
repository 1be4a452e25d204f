// Stand-in for PlayerPrefsX (a community script, not the game's): written here from its callers.
// An int array is kept in PlayerPrefs as one string of comma-separated values.
using System.Linq;
using UnityEngine;

public class PlayerPrefsX
{
	/// <summary>A missing key gives defaultSize entries of defaultValue.</summary>
	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		string stored = PlayerPrefs.GetString(key, null);
		if (stored == null)
			return Enumerable.Repeat(defaultValue, defaultSize).ToArray();
		return stored.Length == 0 ? new int[0] : stored.Split(',').Select(int.Parse).ToArray();
	}

	public static void SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
	}
}
